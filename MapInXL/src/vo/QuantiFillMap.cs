/*
 * Draws a quantitative filling by using two engine modules: Quantification, which holds the class
 * count, method, thresholds and statistics, and FillNum, which holds the palette and caption. They
 * are fed by a linked numeric data module. The static readParam and writeParam move a
 * QuantiFillParam between the engine and the object, and QualiSymbQuantiFillMap reuses them.
 * firstRun only runs the engine and keeps its defaults, while invalidateMap writes the held
 * parameters and, when asked, runs and rereads them. XML serialization stores the base state, then
 * the parameters.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using com.aldaza.cdax;
using Microsoft.Office.Interop.Excel;

namespace MapInXL.vo
{
    /// <summary>
    /// A quantitative filling: the areas filled by classes of a numeric data file.
    /// </summary>
    public class QuantiFillMap : Map
    {
        private static string _diagName = "FillNum";

        public static string fillNumDataModName = "FillNumData";
        /// <summary>
        /// Internal, so that the combined map can use the same module names.
        /// </summary>
        internal static string fillQuantModName = "Quantification";
        internal static string fillNumModName = "FillNum";

        private QuantiFillParam _quantiFillParam;

        public QuantiFillMap(Selection sel, QuantiFillParam fillParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.QUANTIFILLFOCUS;
            _captionsList.Add(new CaptionModule(fillNumModName));
            CaptionModule.addLocalEnName(fillNumModName, "Quantitative filling");
            _quantiFillParam = fillParam;
            configure(fillParam == null);
        }

        /// <summary>
        /// The engine's defaults become the parameters.
        /// </summary>
        protected override void firstRun()
        {
            // No parameter is written before this first run; whatever the engine defaults to
            // becomes the parameters.
            executeOnly();
            QuantiFillParam param = new QuantiFillParam();
            readParam(_mapAX, param);
            _quantiFillParam = param;
        }

        public override QuantiFillParam getQuantiFillParam()
        {
            return _quantiFillParam;
        }

        public override bool setDataFiles(bool execute)
        {
            bool hasError = false;
            if (_selection.dataFiles != null)
            {
                // Short-circuits when the file is missing. A null dataFiles leaves hasError false
                // and returns success.
                hasError = _selection.dataFiles.fillNumDataFile == null || !linkData(fillNumDataModName, _selection.dataFiles.fillNumDataFile);
                if (!hasError && execute)
                {
                    this.execute();
                    initMainParam();
                    readParam(_mapAX, _quantiFillParam);
                }
            }
            return !hasError;
        }

        /// <summary>
        /// Copies the engine's filling settings (the Quantification and FillNum modules) into p.
        /// </summary>
        internal static void readParam(CdAX ax, QuantiFillParam p)
        {
            string val;
            // Both colors and isAutoPalette are assigned through out, whatever the call returns.
            ax.getPalColors(fillNumModName, out p.colors, out p.isAutoPalette);
            readInt(ax, fillQuantModName, "class_nb", ref p.classesCount);
            if (ax.getValue(fillQuantModName, "quant_type", out val))
            {
                try
                {
                    // A value that Int32.Parse rejects throws, and the empty catch then keeps the
                    // previous quantification.
                    p.quantification = (QuantiFillParam.QuantificationType)Int32.Parse(val);
                }
                catch { }
            }
            // Both threshold sets are read, automatic and user-defined, and writeParam writes both
            // back.
            ax.getThresholds(fillQuantModName, "auto_thresholds", out p.autoThresholds);
            ax.getThresholds(fillQuantModName, "user_thresholds", out p.userThresholds);
            // These four statistics are read but never written by writeParam, so they only ever
            // come from the engine.
            readDouble(ax, fillQuantModName, "jenks", ref p.jenksFactor);
            readDouble(ax, fillQuantModName, "tai", ref p.taiFactor);
            readDouble(ax, fillQuantModName, "inter_grp", ref p.betweenVariance);
            readDouble(ax, fillQuantModName, "intra_grp", ref p.withinVariance);

            readBool(ax, fillNumModName, "prj_show_caption", ref p.showCaption);
            readString(ax, fillNumModName, "prj_title_string", ref p.captionTitle);
            readFont(ax, fillNumModName, "caption_font", ref p.captionFont);
            readBool(ax, fillNumModName, "caption_auto_height", ref p.captionAutoSize);
            readDouble(ax, fillNumModName, "caption_height", ref p.captionSize);
            readBool(ax, fillNumModName, "is_prec_auto", ref p.captionAutoPrec);
            readInt(ax, fillNumModName, "prj_precision_before", ref p.captionPrecBefore);
            readInt(ax, fillNumModName, "prj_precision_after", ref p.captionPrecAfter);
            if (ax.getValue(fillNumModName, "caption_text", out val))
            {
                try
                {
                    // Same pattern as quant_type: a failed parse keeps the previous captionText.
                    p.captionText = (Param.CaptionText)Int32.Parse(val);
                }
                catch { }
            }
            readBool(ax, fillNumModName, "has_back_square", ref p.captionBorder);
            readInt(ax, fillNumModName, "col_nb", ref p.columnNumber);
        }

        /// <summary>
        /// Writes p into the engine's Quantification and FillNum modules.
        /// </summary>
        internal static void writeParam(CdAX ax, QuantiFillParam p)
        {
            // The palette is written together with its auto flag, mirroring what readParam reads.
            ax.setPalColors(fillNumModName, p.colors, p.isAutoPalette);
            ax.setValue(fillQuantModName, "class_nb", p.classesCount.ToString());
            // Enums are written as their integer values, the form that readParam parses back.
            ax.setValue(fillQuantModName, "quant_type", ((Int32)p.quantification).ToString());
            ax.setThresholds(fillQuantModName, "auto_thresholds", p.autoThresholds);
            ax.setThresholds(fillQuantModName, "user_thresholds", p.userThresholds);

            writeBool(ax, fillNumModName, "prj_show_caption", p.showCaption);
            ax.setValue(fillNumModName, "prj_title_string", p.captionTitle);
            ax.setValue(fillNumModName, "caption_font", Param.getCdStringFont(p.captionFont));
            ax.setValue(fillNumModName, "caption_height", p.captionSize.ToString());
            writeBool(ax, fillNumModName, "caption_auto_height", p.captionAutoSize);
            writeBool(ax, fillNumModName, "is_prec_auto", p.captionAutoPrec);
            ax.setValue(fillNumModName, "prj_precision_before", p.captionPrecBefore.ToString());
            ax.setValue(fillNumModName, "prj_precision_after", p.captionPrecAfter.ToString());
            ax.setValue(fillNumModName, "caption_text", ((Int32)p.captionText).ToString());
            writeBool(ax, fillNumModName, "has_back_square", p.captionBorder);
            ax.setValue(fillNumModName, "col_nb", p.columnNumber.ToString());
        }

        public override void invalidateMap(Boolean execute)
        {
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            // Without a control, nothing is written.
            if (_mcontrol != null)
            {
                writeParam(_mapAX, _quantiFillParam);
                if (execute)
                {
                    this.execute();
                    // Rereads after the run, so that engine-computed values such as automatic
                    // thresholds reach the parameters.
                    readParam(_mapAX, _quantiFillParam);
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // Written after the base state, and ReadXml reads back in the same order.
            new XmlSerializer(typeof(QuantiFillParam)).Serialize(writer, _quantiFillParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            _quantiFillParam = new XmlSerializer(typeof(QuantiFillParam)).Deserialize(reader) as QuantiFillParam;
        }

        #endregion
    }
}
