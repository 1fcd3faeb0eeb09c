/*
 * Draws a pie on each area of the map whose slices are one to six numeric series, through the Pies
 * diagram that the base Map loads into its engine. A new map takes its parameters from the engine
 * in firstRun, while a saved map writes its parameters back into the engine through invalidateMap.
 * setDataFiles links each series to a PiesData module and, with execute, redraws and reads the
 * engine's values back. readParam and writeParam share the same tags, including the list of
 * caption steps, so the two lists of tags must change together. The parameters are serialized
 * after the base map's XML and read back in that order.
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
    /// Pie charts: on each area a pie whose slices are the numeric data series.
    /// </summary>
    public class PieChartsMap : Map
    {
        /// <summary>
        /// Selects param\diagrams\Pies.cd; it is static so the base constructor call can use it.
        /// </summary>
        private static string _diagName = "Pies";

        /// <summary>
        /// The series' data modules are this name followed by 1 to SERIES_MAX.
        /// </summary>
        public static string piesDataModName = "PiesData";
        /// <summary>
        /// More series than this, or none, make linkSeries throw.
        /// </summary>
        public const int SERIES_MAX = 6;
        private static string _piesModName = "Pies";

        /// <summary>
        /// Null until firstRun completes or a saved set is given; hasParam in Map reports false
        /// while it is null.
        /// </summary>
        private PieChartsParam _pieChartsParam;

        public PieChartsMap(Selection sel, PieChartsParam param, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.PIESFOCUS;
            _captionsList.Add(new CaptionModule(_piesModName));
            CaptionModule.addLocalEnName(_piesModName, "Pie charts");
            _pieChartsParam = param;
            // configure does nothing when the base constructor exported no picture; a failure
            // there is reported and leaves a new map without parameters.
            configure(param == null);
        }

        /// <summary>
        /// One per series, named by its header and coloured by the engine's palette in turn.
        /// </summary>
        protected override void firstRun()
        {
            // Starts from the diagram's own values, so only the names and colours differ from
            // them. Example: four headers and a three-colour palette give slice names from those
            // headers and colours 1, 2, 3, 1.
            PieChartsParam param = new PieChartsParam();
            readParam(param);
            param.dataNames = new List<string>(_selection.dataFiles.numDataHeaders);
            param.colors = cycle(param.colors, param.dataNames.Count);
            writeParam(param);
            // Runs the diagram undrawn so the second readParam picks up values the engine
            // computes, such as automatic caption steps; the field is set only after this all
            // succeeds.
            executeOnly();
            readParam(param);
            _pieChartsParam = param;
        }

        public override PieChartsParam getPieChartsParam()
        {
            return _pieChartsParam;
        }

        /// <summary>
        /// Links one data module a series, and unlinks the others.
        /// </summary>
        public override bool setDataFiles(bool execute)
        {
            bool hasError = false;
            if (_selection.dataFiles != null)
            {
                // reinforcePies runs only once every series linked, because || stops at the first
                // failure. Three series link PiesData1 to 3, unlink 4 to 6 and set series_nb to 3.
                hasError = !linkSeries(piesDataModName, SERIES_MAX, _piesModName) || !_mapAX.reinforcePies(_piesModName);
                if (!hasError && execute)
                {
                    // The engine settles bounds and automatic values while executing, so they are
                    // read only after it.
                    this.execute();
                    initMainParam();
                    initParam();
                }
            }
            return !hasError;
        }

        /// <summary>
        /// Copies the engine's pie settings into the parameters.
        /// </summary>
        public void initParam()
        {
            readParam(_pieChartsParam);
        }

        private void readParam(PieChartsParam p)
        {
            List<string> names;
            bool isAuto;
            // The palette is always overwritten; the other fields keep their value when the engine
            // has no such tag, and a number that fails to parse becomes 0.
            _mapAX.getPalColors(_piesModName, out p.colors, out isAuto);
            if (_mapAX.getStringList(_piesModName, "strings", out names))
                p.dataNames = names;
            readBool(_mapAX, _piesModName, "is_proportional", ref p.proportional);
            readBool(_mapAX, _piesModName, "is_auto_size", ref p.autoSize);
            readDouble(_mapAX, _piesModName, "start_angle", ref p.angle);
            readDouble(_mapAX, _piesModName, "value", ref p.value);
            readDouble(_mapAX, _piesModName, "max_size", ref p.size);
            readBool(_mapAX, _piesModName, "prj_show_caption", ref p.showCaption);
            readString(_mapAX, _piesModName, "prop_title", ref p.captionPropTitle);
            readString(_mapAX, _piesModName, "quali_title", ref p.captionQualiTitle);
            readFont(_mapAX, _piesModName, "caption_font", ref p.captionFont);
            readBool(_mapAX, _piesModName, "caption_auto_height", ref p.captionAutoSize);
            readDouble(_mapAX, _piesModName, "caption_height", ref p.captionSize);
            readBool(_mapAX, _piesModName, "is_prec_auto", ref p.captionAutoPrec);
            readInt(_mapAX, _piesModName, "prj_precision_before", ref p.captionPrecBefore);
            readInt(_mapAX, _piesModName, "prj_precision_after", ref p.captionPrecAfter);
            // The steps come as a list of strings, each parsed to a double. Example: 10, 50, 100
            // gives [10, 50, 100] and captionSteps 3.
            readDoubles(_mapAX, _piesModName, "caption_steps", ref p.captionStepsValues);
            // The step count is always derived from the list, so only the list is written back.
            p.captionSteps = p.captionStepsValues.Count;
            readBool(_mapAX, _piesModName, "is_auto_steps", ref p.autoStep);
            readBool(_mapAX, _piesModName, "has_back_square", ref p.captionBorder);
            readInt(_mapAX, _piesModName, "col_nb", ref p.columnNumber);
        }

        public override void invalidateMap(Boolean execute)
        {
            // The wait cursor covers the engine run; with no picture on the sheet, nothing is
            // written.
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            if (_mcontrol != null)
            {
                writeParam(_pieChartsParam);
                if (execute)
                {
                    this.execute();
                    // Reads back so the parameters match what the engine drew, including automatic
                    // values.
                    initParam();
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        private void writeParam(PieChartsParam p)
        {
            // Booleans are written as T or F, the values readBool treats as true or false.
            _mapAX.setPalColors(_piesModName, p.colors, false);
            _mapAX.setStringList(_piesModName, "strings", p.dataNames);
            writeBool(_mapAX, _piesModName, "is_proportional", p.proportional);
            writeBool(_mapAX, _piesModName, "is_auto_size", p.autoSize);
            _mapAX.setValue(_piesModName, "start_angle", p.angle.ToString());
            _mapAX.setValue(_piesModName, "value", p.value.ToString());
            _mapAX.setValue(_piesModName, "max_size", p.size.ToString());
            writeBool(_mapAX, _piesModName, "prj_show_caption", p.showCaption);
            _mapAX.setValue(_piesModName, "prop_title", p.captionPropTitle);
            _mapAX.setValue(_piesModName, "quali_title", p.captionQualiTitle);
            _mapAX.setValue(_piesModName, "caption_font", Param.getCdStringFont(p.captionFont));
            writeBool(_mapAX, _piesModName, "caption_auto_height", p.captionAutoSize);
            _mapAX.setValue(_piesModName, "caption_height", p.captionSize.ToString());
            writeBool(_mapAX, _piesModName, "is_prec_auto", p.captionAutoPrec);
            _mapAX.setValue(_piesModName, "prj_precision_before", p.captionPrecBefore.ToString());
            _mapAX.setValue(_piesModName, "prj_precision_after", p.captionPrecAfter.ToString());
            writeDoubles(_mapAX, _piesModName, "caption_steps", p.captionStepsValues);
            writeBool(_mapAX, _piesModName, "is_auto_steps", p.autoStep);
            writeBool(_mapAX, _piesModName, "has_back_square", p.captionBorder);
            _mapAX.setValue(_piesModName, "col_nb", p.columnNumber.ToString());
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // The base writes scenario, geography, data and global parameters first; these follow.
            new XmlSerializer(typeof(PieChartsParam)).Serialize(writer, _pieChartsParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            // The base read leaves the reader on the parameters' element; a wrongly typed element
            // gives null.
            _pieChartsParam = new XmlSerializer(typeof(PieChartsParam)).Deserialize(reader) as PieChartsParam;
        }

        #endregion
    }
}
