/*
 * Draws a qualitative filling with one engine module, FillQual, fed by a linked qualitative data
 * module. readParam and writeParam move the qualities, palette and caption settings between a
 * QualiFillParam and that module. firstRun reads the engine's defaults, replaces the qualities
 * with the distinct values of the data file, builds the colours for that many qualities, writes
 * all of this, runs the engine and reads the result back. invalidateMap writes the held parameters
 * and, when asked, runs and rereads. XML serialization puts the base state first and the
 * parameters after it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Excel;

namespace MapInXL.vo
{
    /// <summary>
    /// A qualitative filling: each area filled with the colour of its quality, from a
    /// qualitative data file.
    /// </summary>
    public class QualiFillMap : Map
    {
        private static string _diagName = "FillQual";

        public static string fillQualDataModName = "FillQualData";
        private static string _fillQualModName = "FillQual";

        private QualiFillParam _qualiFillParam;

        public QualiFillMap(Selection sel, QualiFillParam fillParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.QUALIFILLFOCUS;
            _captionsList.Add(new CaptionModule(_fillQualModName));
            CaptionModule.addLocalEnName(_fillQualModName, "Qualitative filling");
            // Null until firstRun when no parameters were given, and configure's flag is true only
            // in that case.
            _qualiFillParam = fillParam;
            configure(fillParam == null);
        }

        /// <summary>
        /// The qualities of the data take the engine's colours in turn.
        /// </summary>
        protected override void firstRun()
        {
            QualiFillParam param = new QualiFillParam();
            readParam(param);
            // The engine defaults read just before are overwritten here by the qualities found in
            // the data file.
            param.qualities = distinctValues(_selection.dataFiles.fillQualDataFile);
            // cycle is given the palette read from the engine and the number of qualities, so the
            // colour list is built for exactly that count.
            param.colors = cycle(param.Colors, param.qualities.Count);
            // Written before executeOnly, so that the run uses these qualities and colours;
            // readParam then takes back what the engine kept.
            writeParam(param);
            executeOnly();
            readParam(param);
            _qualiFillParam = param;
        }

        public override QualiFillParam getQualiFillParam()
        {
            return _qualiFillParam;
        }

        public override bool setDataFiles(bool execute)
        {
            bool hasError = false;
            if (_selection.dataFiles != null)
            {
                // Short-circuits: a missing file skips linkData, and a failed link counts as an
                // error. A null dataFiles leaves hasError false.
                hasError = _selection.dataFiles.fillQualDataFile == null || !linkData(fillQualDataModName, _selection.dataFiles.fillQualDataFile);
                if (!hasError && execute)
                {
                    this.execute();
                    // Order matters: run, then base parameters, then this map's parameters from
                    // the fresh engine state.
                    initMainParam();
                    initParam();
                }
            }
            return !hasError;
        }

        /// <summary>
        /// Copies the engine's qualities, colours and caption into the parameters.
        /// </summary>
        public void initParam()
        {
            readParam(_qualiFillParam);
        }

        private void readParam(QualiFillParam p)
        {
            List<string> qualities;
            bool isAuto;
            // The qualities are replaced only when the engine returns the list, so a failed read
            // keeps the old ones.
            if (_mapAX.getStringList(_fillQualModName, "qualities", out qualities))
                p.qualities = qualities;
            // Unlike the qualities, colors is assigned through out whatever getPalColors returns.
            _mapAX.getPalColors(_fillQualModName, out p.colors, out isAuto);
            readBool(_mapAX, _fillQualModName, "prj_show_caption", ref p.showCaption);
            readString(_mapAX, _fillQualModName, "prj_title_string", ref p.captionTitle);
            readFont(_mapAX, _fillQualModName, "caption_font", ref p.captionFont);
            readBool(_mapAX, _fillQualModName, "caption_auto_height", ref p.captionAutoSize);
            readDouble(_mapAX, _fillQualModName, "caption_height", ref p.captionSize);
            readBool(_mapAX, _fillQualModName, "has_back_square", ref p.captionBorder);
            readInt(_mapAX, _fillQualModName, "col_nb", ref p.columnNumber);
        }

        public override void invalidateMap(Boolean execute)
        {
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            // Without a control, nothing is written.
            if (_mcontrol != null)
            {
                writeParam(_qualiFillParam);
                if (execute)
                {
                    this.execute();
                    initParam();
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        private void writeParam(QualiFillParam p)
        {
            _mapAX.setStringList(_fillQualModName, "qualities", p.qualities);
            // The palette written is p.Colors, whereas readParam fills p.colors.
            _mapAX.setPalColors(_fillQualModName, p.Colors, false);
            writeBool(_mapAX, _fillQualModName, "prj_show_caption", p.showCaption);
            _mapAX.setValue(_fillQualModName, "prj_title_string", p.captionTitle);
            _mapAX.setValue(_fillQualModName, "caption_font", Param.getCdStringFont(p.captionFont));
            _mapAX.setValue(_fillQualModName, "caption_height", p.captionSize.ToString());
            writeBool(_mapAX, _fillQualModName, "caption_auto_height", p.captionAutoSize);
            writeBool(_mapAX, _fillQualModName, "has_back_square", p.captionBorder);
            _mapAX.setValue(_fillQualModName, "col_nb", p.columnNumber.ToString());
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // Serialized after the base state, and ReadXml deserializes in the same order.
            new XmlSerializer(typeof(QualiFillParam)).Serialize(writer, _qualiFillParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            _qualiFillParam = new XmlSerializer(typeof(QualiFillParam)).Deserialize(reader) as QualiFillParam;
        }

        #endregion
    }
}
