/*
 * Draws a map that combines two engine modules on one diagram: a quantitative filling from a
 * numeric data file, and qualitative symbols from a qualitative one. It holds one parameter object
 * for each module and reuses the static read and write helpers of QuantiFillMap and QualiSymbMap
 * on its own engine. The symbols are set from the data before the first run, and the filling keeps
 * the engine's defaults. invalidateMap writes both parameter sets and, when asked, runs and reads
 * both back. XML stores the base state, then the symbols, then the filling, and ReadXml follows
 * the same order.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Excel;

namespace MapInXL.vo
{
    /// <summary>
    /// A quantitative filling with qualitative symbols: the areas filled by classes of a numeric
    /// data file, and on each the symbol of its quality from a qualitative one.
    /// </summary>
    public class QualiSymbQuantiFillMap : Map
    {
        private static string _diagName = "FillNumSymbQual";

        private QuantiFillParam _quantiFillParam;
        private QualiSymbParam _qualiSymbParam;

        public QualiSymbQuantiFillMap(Selection sel, QualiSymbParam symbParam, QuantiFillParam fillParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.DUALQUANTIQUALIFOCUS;
            _captionsList.Add(new CaptionModule(QualiSymbMap.symbQualModName));
            CaptionModule.addLocalEnName(QualiSymbMap.symbQualModName, "Qualitative symbols");
            _captionsList.Add(new CaptionModule(QuantiFillMap.fillNumModName));
            CaptionModule.addLocalEnName(QuantiFillMap.fillNumModName, "Quantitative filling");
            _qualiSymbParam = symbParam;
            _quantiFillParam = fillParam;
            // The flag is true only when both parameter objects are null. If just one was given,
            // the other stays null here.
            configure(fillParam == null && symbParam == null);
        }

        /// <summary>
        /// The qualities take the engine's colours and symbols in turn, and the filling its
        /// defaults.
        /// </summary>
        protected override void firstRun()
        {
            // Only the symbol module is set before the run; the filling is left to the engine's
            // defaults.
            QualiSymbParam symbols = QualiSymbMap.qualitiesOf(_mapAX, _selection.dataFiles.symbQualDataFile);
            QualiSymbMap.writeParam(_mapAX, symbols);
            executeOnly();
            QuantiFillParam fill = new QuantiFillParam();
            // Both parameter sets are read after executeOnly, so they hold what the run produced.
            QuantiFillMap.readParam(_mapAX, fill);
            QualiSymbMap.readParam(_mapAX, symbols);
            _quantiFillParam = fill;
            _qualiSymbParam = symbols;
        }

        public override QuantiFillParam getQuantiFillParam()
        {
            return _quantiFillParam;
        }

        public override QualiSymbParam getQualiSymbParam()
        {
            return _qualiSymbParam;
        }

        public override bool setDataFiles(bool execute)
        {
            bool hasError = false;
            if (_selection.dataFiles != null)
            {
                // Both files must be present. The second link is tried only after the first
                // succeeds, and a null dataFiles counts as success.
                hasError = _selection.dataFiles.fillNumDataFile == null || _selection.dataFiles.symbQualDataFile == null
                    || !linkData(QuantiFillMap.fillNumDataModName, _selection.dataFiles.fillNumDataFile)
                    || !linkData(QualiSymbMap.symbQualDataModName, _selection.dataFiles.symbQualDataFile);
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
        /// Refreshes both held parameter sets from the engine. Both must be non-null by now.
        /// </summary>
        public void initParam()
        {
            QuantiFillMap.readParam(_mapAX, _quantiFillParam);
            QualiSymbMap.readParam(_mapAX, _qualiSymbParam);
        }

        public override void invalidateMap(Boolean execute)
        {
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            if (_mcontrol != null)
            {
                // Both modules are written before the single run that follows.
                QualiSymbMap.writeParam(_mapAX, _qualiSymbParam);
                QuantiFillMap.writeParam(_mapAX, _quantiFillParam);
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
            // Symbols first, then filling. ReadXml must deserialize them in this same sequence.
            new XmlSerializer(typeof(QualiSymbParam)).Serialize(writer, _qualiSymbParam);
            new XmlSerializer(typeof(QuantiFillParam)).Serialize(writer, _quantiFillParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            _qualiSymbParam = new XmlSerializer(typeof(QualiSymbParam)).Deserialize(reader) as QualiSymbParam;
            _quantiFillParam = new XmlSerializer(typeof(QuantiFillParam)).Deserialize(reader) as QuantiFillParam;
        }

        #endregion
    }
}
