/*
 * Draws a portions map: one engine module, Sectors, fed by two linked numeric data modules, with
 * its settings mirrored in a PortionsParam. readParam copies the engine's Sectors values into a
 * parameter object, and invalidateMap writes the held parameters back, then, if asked, runs the
 * engine and reads the results again. firstRun names the two portions after the numeric headers,
 * runs the engine and keeps its defaults as the parameters. setDataFiles links both data files
 * before any run. WriteXml writes the base state and then the PortionsParam, and ReadXml reads
 * them back in that same order.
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
    /// Portions: on each area a disc split between two numeric data files.
    /// </summary>
    public class PortionsMap : Map
    {
        /// <summary>
        /// Diagram name passed to the base constructor.
        /// </summary>
        private static string _diagName = "Portions";

        /// <summary>
        /// Module names that setDataFiles links the two numeric data files to.
        /// </summary>
        public static string portionData1ModName = "PortionData1";
        public static string portionData2ModName = "PortionData2";
        private static string _sectorsModName = "Sectors";

        /// <summary>
        /// Stays null until firstRun fills it when the constructor was given no parameters.
        /// </summary>
        private PortionsParam _portionsParam;

        public PortionsMap(Selection sel, PortionsParam portionsParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.PORTIONSFOCUS;
            _captionsList.Add(new CaptionModule(_sectorsModName));
            CaptionModule.addLocalEnName(_sectorsModName, "Portions");
            _portionsParam = portionsParam;
            // The flag is true only when no parameters were supplied.
            configure(portionsParam == null);
        }

        /// <summary>
        /// The two portions are named by their headers; the rest is the engine's defaults.
        /// </summary>
        protected override void firstRun()
        {
            // The headers are set as the "strings" list before the run, so the readParam that
            // follows picks them up as dataNames.
            _mapAX.setStringList(_sectorsModName, "strings", _selection.dataFiles.numDataHeaders);
            executeOnly();
            PortionsParam param = new PortionsParam();
            readParam(param);
            _portionsParam = param;
        }

        public override PortionsParam getPortionsParam()
        {
            return _portionsParam;
        }

        public override bool setDataFiles(bool execute)
        {
            bool hasError = false;
            if (_selection.dataFiles != null)
            {
                // Short-circuits: a missing file skips both links, and reinforceSectors is tried
                // only after both links succeed. When dataFiles itself is null, hasError stays
                // false and the method reports success.
                hasError = _selection.dataFiles.portionNumData1File == null || _selection.dataFiles.portionNumData2File == null
                    || !linkData(portionData1ModName, _selection.dataFiles.portionNumData1File)
                    || !linkData(portionData2ModName, _selection.dataFiles.portionNumData2File)
                    || !_mapAX.reinforceSectors(_sectorsModName);
                // With execute false the files are only linked, and the parameters are left as
                // they were.
                if (!hasError && execute)
                {
                    this.execute();
                    // The engine must run before the parameters are read, so that they reflect
                    // what it computed for the new data.
                    initMainParam();
                    initParam();
                }
            }
            return !hasError;
        }

        /// <summary>
        /// Copies the engine's portion settings into the parameters.
        /// </summary>
        public void initParam()
        {
            readParam(_portionsParam);
        }

        private void readParam(PortionsParam p)
        {
            List<Color> colors;
            List<string> names;
            bool isAuto;
            // The colours are taken only when the engine returns exactly two of them. With three
            // colours, for example, data1Color and data2Color keep their previous values.
            if (_mapAX.getPalColors(_sectorsModName, out colors, out isAuto) && colors.Count == 2)
            {
                p.data1Color = colors[0];
                p.data2Color = colors[1];
            }
            // borderColor is assigned through out, whatever getColor returns.
            _mapAX.getColor(_sectorsModName, "stroke", out p.borderColor);
            // The names are replaced only when the list is read, so a failed read keeps the old
            // dataNames.
            if (_mapAX.getStringList(_sectorsModName, "strings", out names))
                p.dataNames = names;
            readBool(_mapAX, _sectorsModName, "has_stroke", ref p.hasBorder);
            readBool(_mapAX, _sectorsModName, "is_auto_size", ref p.autoSize);
            readDouble(_mapAX, _sectorsModName, "max_size", ref p.size);
            readDouble(_mapAX, _sectorsModName, "value", ref p.value);
            readBool(_mapAX, _sectorsModName, "prj_show_caption", ref p.showCaption);
            readString(_mapAX, _sectorsModName, "prop_title", ref p.captionPropTitle);
            readString(_mapAX, _sectorsModName, "quali_title", ref p.captionQualiTitle);
            readFont(_mapAX, _sectorsModName, "caption_font", ref p.captionFont);
            readBool(_mapAX, _sectorsModName, "caption_auto_height", ref p.captionAutoSize);
            readDouble(_mapAX, _sectorsModName, "caption_height", ref p.captionSize);
            readDoubles(_mapAX, _sectorsModName, "caption_steps", ref p.captionStepsValues);
            // Derived rather than read: with four step values read, captionSteps becomes 4.
            p.captionSteps = p.captionStepsValues.Count;
            readBool(_mapAX, _sectorsModName, "is_auto_steps", ref p.autoStep);
            readBool(_mapAX, _sectorsModName, "has_back_square", ref p.captionBorder);
            readInt(_mapAX, _sectorsModName, "col_nb", ref p.columnNumber);
        }

        public override void invalidateMap(Boolean execute)
        {
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            // Without a control, nothing is written and only the cursor is switched.
            if (_mcontrol != null)
            {
                PortionsParam p = _portionsParam;
                // Two-entry palette in the same order readParam reads it back, data1 at index 0.
                // The third argument is false here, while QuantiFillMap passes its isAutoPalette
                // flag in that place.
                _mapAX.setPalColors(_sectorsModName, new List<Color> { p.data1Color, p.data2Color }, false);
                _mapAX.setColor(_sectorsModName, "stroke", p.borderColor);
                _mapAX.setStringList(_sectorsModName, "strings", p.dataNames);
                writeBool(_mapAX, _sectorsModName, "has_stroke", p.hasBorder);
                writeBool(_mapAX, _sectorsModName, "is_auto_size", p.autoSize);
                // Numbers go to the engine as strings made with ToString.
                _mapAX.setValue(_sectorsModName, "max_size", p.size.ToString());
                _mapAX.setValue(_sectorsModName, "value", p.value.ToString());
                writeBool(_mapAX, _sectorsModName, "prj_show_caption", p.showCaption);
                _mapAX.setValue(_sectorsModName, "prop_title", p.captionPropTitle);
                _mapAX.setValue(_sectorsModName, "quali_title", p.captionQualiTitle);
                // The font goes through Param.getCdStringFont, and readFont parses it back in
                // readParam.
                _mapAX.setValue(_sectorsModName, "caption_font", Param.getCdStringFont(p.captionFont));
                writeBool(_mapAX, _sectorsModName, "caption_auto_height", p.captionAutoSize);
                _mapAX.setValue(_sectorsModName, "caption_height", p.captionSize.ToString());
                writeDoubles(_mapAX, _sectorsModName, "caption_steps", p.captionStepsValues);
                writeBool(_mapAX, _sectorsModName, "is_auto_steps", p.autoStep);
                writeBool(_mapAX, _sectorsModName, "has_back_square", p.captionBorder);
                _mapAX.setValue(_sectorsModName, "col_nb", p.columnNumber.ToString());
                if (execute)
                {
                    this.execute();
                    // Reading back after the run brings engine-computed values, such as an
                    // automatic size, into the parameters.
                    initParam();
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // Written after the base state. ReadXml depends on this order.
            new XmlSerializer(typeof(PortionsParam)).Serialize(writer, _portionsParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            // Read after base.ReadXml, in the order WriteXml used.
            _portionsParam = new XmlSerializer(typeof(PortionsParam)).Deserialize(reader) as PortionsParam;
        }

        #endregion
    }
}
