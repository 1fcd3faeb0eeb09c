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
        private static string _diagName = "Charts";

        /// <summary>
        /// The series' data modules are this name followed by 1 to SERIES_MAX.
        /// </summary>
        public static string chartsDataModName = "ChartsData";
        public const int SERIES_MAX = 6;
        private static string _chartsModName = "Charts";

        private BarChartsParam _barChartsParam;

        public BarChartsMap(Selection sel, BarChartsParam chartsParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.CHARTSFOCUS;

            if (_mcontrol != null)
            {
                try
                {
                    _captionsList.Add(new CaptionModule(_chartsModName));
                    CaptionModule.addLocalEnName(_chartsModName, "Bar charts");

                    if (!setMapFiles() || !setDataFiles(false) || !_mapAX.reinforceBarChart(_chartsModName))
                        throw new Exception(GetType().ToString() + " : diagram configuration failed");

                    if (chartsParam == null)
                    {
                        // First run: one bar a series, named by its header, coloured by the
                        // engine's palette in turn.
                        _barChartsParam = new BarChartsParam();
                        initParam();
                        List<Color> palette = _barChartsParam.colors;
                        _barChartsParam.qualities = new List<string>(_selection.dataFiles.numDataHeaders);
                        _barChartsParam.colors = new List<Color>();
                        for (int i = 0; i < _barChartsParam.qualities.Count; i++)
                        {
                            _barChartsParam.colors.Add(palette[i % palette.Count]);
                        }
                        invalidateMap(false);
                        short error = 0;
                        _mapAX.cdax.cd_execute(ref error);
                        initParam();
                    }
                    else
                    {
                        _barChartsParam = chartsParam;
                        invalidateMap(false);
                    }
                }
                catch (Exception e)
                {
                    ExceptionManager.catchManager(e, ExceptionManager.eType.DIAG_CONFIGURATION_ERROR);
                }
            }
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
                int count = _selection.dataFiles.numDataFiles.Count;
                if (count == 0 || count > SERIES_MAX)
                    throw new Exception("Bar charts take 1 to " + SERIES_MAX + " series");
                for (int i = 0; i < SERIES_MAX && !hasError; i++)
                {
                    hasError = !linkData(chartsDataModName + (i + 1), i < count ? _selection.dataFiles.numDataFiles[i] : null);
                }
                if (!hasError)
                    hasError = !_mapAX.setValue(_chartsModName, "series_nb", count.ToString());
                if (!hasError && execute)
                {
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
            BarChartsParam p = _barChartsParam;
            List<string> names;
            bool isAuto;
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
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            if (_mcontrol != null)
            {
                BarChartsParam p = _barChartsParam;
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
                if (execute)
                {
                    this.execute();
                    initParam();
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            new XmlSerializer(typeof(BarChartsParam)).Serialize(writer, _barChartsParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            _barChartsParam = new XmlSerializer(typeof(BarChartsParam)).Deserialize(reader) as BarChartsParam;
        }

        #endregion
    }
}
