/*
 * Draws a bar chart on each area of the map from one to six numeric series, through the Charts
 * diagram that the base Map loads into its engine. The constructor does one of two things: on a
 * first run it builds the parameters from the engine, otherwise it writes the saved ones back into
 * it. setDataFiles links each series to a data module, and invalidateMap writes the parameters
 * and, when asked, redraws. readParam and writeParam use the same engine tags, so a setting added
 * to one needs adding to the other. The parameters are saved after the base map's XML.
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
    /// Bar charts: on each area a chart with one bar a numeric data series.
    /// </summary>
    public class BarChartsMap : Map
    {
        /// <summary>
        /// Selects param\diagrams\Charts.cd; it is static so it can be passed to the base
        /// constructor before the instance exists.
        /// </summary>
        private static string _diagName = "Charts";

        /// <summary>
        /// The series' data modules are this name followed by 1 to SERIES_MAX.
        /// </summary>
        public static string chartsDataModName = "ChartsData";
        /// <summary>
        /// linkSeries throws for zero series or more than this, and unlinks every data module past
        /// the series count.
        /// </summary>
        public const int SERIES_MAX = 6;
        private static string _chartsModName = "Charts";

        /// <summary>
        /// Stays null until a first run completes or saved parameters are given, and hasParam in
        /// Map depends on it.
        /// </summary>
        private BarChartsParam _barChartsParam;

        public BarChartsMap(Selection sel, BarChartsParam param, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.CHARTSFOCUS;
            _captionsList.Add(new CaptionModule(_chartsModName));
            CaptionModule.addLocalEnName(_chartsModName, "Bar charts");
            _barChartsParam = param;
            // A null param means a new map and selects firstRun; otherwise the saved parameters
            // are written without drawing. Nothing is configured when the base constructor
            // exported no picture.
            configure(param == null);
        }

        /// <summary>
        /// One per series, named by its header and coloured by the engine's palette in turn.
        /// </summary>
        protected override void firstRun()
        {
            // Reads the diagram's defaults first, so every field not set below keeps the engine's
            // value. Example: headers A, B, C and a two-colour palette red, blue give qualities A,
            // B, C and colours red, blue, red.
            BarChartsParam param = new BarChartsParam();
            readParam(param);
            param.qualities = new List<string>(_selection.dataFiles.numDataHeaders);
            param.colors = cycle(param.colors, param.qualities.Count);
            writeParam(param);
            // Executes without drawing so the second read gets what the engine works out. The
            // field is assigned last, so a throw before this leaves it null.
            executeOnly();
            readParam(param);
            _barChartsParam = param;
        }

        public override BarChartsParam getBarChartsParam()
        {
            return _barChartsParam;
        }

        /// <summary>
        /// Links one data module a series, and unlinks the others.
        /// </summary>
        public override bool setDataFiles(bool execute)
        {
            bool hasError = false;
            if (_selection.dataFiles != null)
            {
                // The || short-circuits, so the chart module is reinforced only after every series
                // linked. With 4 series, ChartsData1 to 4 get files, 5 and 6 are unlinked and
                // series_nb becomes 4.
                hasError = !linkSeries(chartsDataModName, SERIES_MAX, _chartsModName) || !_mapAX.reinforceBarChart(_chartsModName);
                if (!hasError && execute)
                {
                    // Draws first, then reads bounds and parameters back, since the engine settles
                    // them while executing.
                    this.execute();
                    initMainParam();
                    initParam();
                }
            }
            return !hasError;
        }

        /// <summary>
        /// Copies the engine's chart settings into the parameters.
        /// </summary>
        public void initParam()
        {
            readParam(_barChartsParam);
        }

        private void readParam(BarChartsParam p)
        {
            List<string> names;
            bool isAuto;
            // The colours are always replaced by the engine's palette; each other field changes
            // only when the engine returns its tag, and an unparsable number becomes 0.
            _mapAX.getPalColors(_chartsModName, out p.colors, out isAuto);
            if (_mapAX.getStringList(_chartsModName, "strings", out names))
                p.qualities = names;
            readBool(_mapAX, _chartsModName, "is_auto_size", ref p.autoSize);
            readDouble(_mapAX, _chartsModName, "bar_height", ref p.height);
            readDouble(_mapAX, _chartsModName, "bar_width", ref p.width);
            readDouble(_mapAX, _chartsModName, "value", ref p.value);
            readBool(_mapAX, _chartsModName, "prj_show_caption", ref p.showCaption);
            readString(_mapAX, _chartsModName, "prop_title", ref p.captionPropTitle);
            readString(_mapAX, _chartsModName, "quali_title", ref p.captionQualiTitle);
            readFont(_mapAX, _chartsModName, "caption_font", ref p.captionFont);
            readBool(_mapAX, _chartsModName, "caption_auto_height", ref p.captionAutoSize);
            readDouble(_mapAX, _chartsModName, "caption_height", ref p.captionSize);
            readBool(_mapAX, _chartsModName, "is_prec_auto", ref p.captionAutoPrec);
            readInt(_mapAX, _chartsModName, "prj_precision_before", ref p.captionPrecBefore);
            readInt(_mapAX, _chartsModName, "prj_precision_after", ref p.captionPrecAfter);
            readBool(_mapAX, _chartsModName, "has_back_square", ref p.captionBorder);
            readInt(_mapAX, _chartsModName, "col_nb", ref p.columnNumber);
        }

        public override void invalidateMap(Boolean execute)
        {
            // Shows the wait cursor while the engine works; a map without a picture is left
            // unchanged.
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            if (_mcontrol != null)
            {
                writeParam(_barChartsParam);
                if (execute)
                {
                    this.execute();
                    initParam();
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        private void writeParam(BarChartsParam p)
        {
            // Booleans go as T or F and numbers as their ToString text, the forms readParam parses
            // back.
            _mapAX.setPalColors(_chartsModName, p.Colors, false);
            _mapAX.setStringList(_chartsModName, "strings", p.qualities);
            writeBool(_mapAX, _chartsModName, "is_auto_size", p.autoSize);
            _mapAX.setValue(_chartsModName, "bar_height", p.height.ToString());
            _mapAX.setValue(_chartsModName, "bar_width", p.width.ToString());
            _mapAX.setValue(_chartsModName, "value", p.value.ToString());
            writeBool(_mapAX, _chartsModName, "prj_show_caption", p.showCaption);
            _mapAX.setValue(_chartsModName, "prop_title", p.captionPropTitle);
            _mapAX.setValue(_chartsModName, "quali_title", p.captionQualiTitle);
            _mapAX.setValue(_chartsModName, "caption_font", Param.getCdStringFont(p.captionFont));
            writeBool(_mapAX, _chartsModName, "caption_auto_height", p.captionAutoSize);
            _mapAX.setValue(_chartsModName, "caption_height", p.captionSize.ToString());
            writeBool(_mapAX, _chartsModName, "is_prec_auto", p.captionAutoPrec);
            _mapAX.setValue(_chartsModName, "prj_precision_before", p.captionPrecBefore.ToString());
            _mapAX.setValue(_chartsModName, "prj_precision_after", p.captionPrecAfter.ToString());
            writeBool(_mapAX, _chartsModName, "has_back_square", p.captionBorder);
            _mapAX.setValue(_chartsModName, "col_nb", p.columnNumber.ToString());
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // The parameters follow the base elements, so ReadXml has to read them in this order.
            new XmlSerializer(typeof(BarChartsParam)).Serialize(writer, _barChartsParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            // base.ReadXml leaves the reader on the parameters' element; an element of another
            // type gives null here.
            _barChartsParam = new XmlSerializer(typeof(BarChartsParam)).Deserialize(reader) as BarChartsParam;
        }

        #endregion
    }
}
