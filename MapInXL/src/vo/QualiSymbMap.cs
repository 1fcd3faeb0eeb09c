/*
 * Draws qualitative symbols with one engine module, SymbQual, fed by a linked qualitative data
 * module. Its static helpers take the engine object as an argument, so QualiSymbQuantiFillMap
 * reuses them on its own engine. qualitiesOf builds a parameter set from the data file and the
 * engine's palette, writeParam puts it into SymbQual, and readParam copies it back. Within a
 * QualiSymbParam, the qualities, colours, symbols and symbol paths are matched by index. firstRun
 * and invalidateMap both write, run and then read back, and serialization stores the base state
 * followed by the parameters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.Xml.Serialization;
using com.aldaza.cdax;
using MapInXL.Tools;
using Microsoft.Office.Interop.Excel;

namespace MapInXL.vo
{
    /// <summary>
    /// Qualitative symbols: on each area the symbol of its quality, from a qualitative data file.
    /// </summary>
    public class QualiSymbMap : Map
    {
        private static string _diagName = "SymbQual";

        public static string symbQualDataModName = "SymbQualData";
        /// <summary>
        /// Internal, so that QualiSymbQuantiFillMap can name the same module.
        /// </summary>
        internal static string symbQualModName = "SymbQual";

        private QualiSymbParam _qualiSymbParam;

        public QualiSymbMap(Selection sel, QualiSymbParam symbParam, GlobalParam globalParam)
            : base(sel, _diagName, globalParam)
        {
            associatedState = RibbonMapinxl.ETATS.QUALISYMBFOCUS;
            _captionsList.Add(new CaptionModule(symbQualModName));
            CaptionModule.addLocalEnName(symbQualModName, "Qualitative symbols");
            _qualiSymbParam = symbParam;
            configure(symbParam == null);
        }

        /// <summary>
        /// The qualities of the data take the engine's colours and symbols in turn.
        /// </summary>
        protected override void firstRun()
        {
            // The palette is read from the engine before its first run, so the qualities get its
            // default colours and symbols.
            QualiSymbParam param = qualitiesOf(_mapAX, _selection.dataFiles.symbQualDataFile);
            writeParam(_mapAX, param);
            executeOnly();
            readParam(_mapAX, param);
            _qualiSymbParam = param;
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
                // Short-circuits: linking is skipped when the file is missing, and a null
                // dataFiles counts as success.
                hasError = _selection.dataFiles.symbQualDataFile == null || !linkData(symbQualDataModName, _selection.dataFiles.symbQualDataFile);
                if (!hasError && execute)
                {
                    this.execute();
                    initMainParam();
                    readParam(_mapAX, _qualiSymbParam);
                }
            }
            return !hasError;
        }

        /// <summary>
        /// The qualities of a data file, each with a colour and a symbol of the engine's palette
        /// in turn.
        /// </summary>
        internal static QualiSymbParam qualitiesOf(CdAX ax, TempFile file)
        {
            // A parameter set used only as the source of the engine's palette of colours and
            // symbols.
            QualiSymbParam palette = new QualiSymbParam();
            readParam(ax, palette);
            QualiSymbParam p = new QualiSymbParam();
            foreach (string quality in distinctValues(file))
            {
                // i is the index the quality is about to take, and symbols repeat through i %
                // count. For example, three palette symbols and five qualities give the symbols at
                // indices 0, 1, 2, 0 and 1.
                int i = p.qualities.Count;
                p.qualities.Add(quality);
                p.symbols.Add(palette.symbols[i % palette.symbols.Count]);
                // One path per quality keeps symbolURIs the same length as qualities.
                p.symbolURIs.Add("");
            }
            // The colours are built by cycle for the final number of qualities, once all of them
            // have been added.
            p.colors = cycle(palette.colors, p.qualities.Count);
            return p;
        }

        /// <summary>
        /// Copies the engine's qualities, colours and symbols (the SymbQual module) into p.
        /// </summary>
        internal static void readParam(CdAX ax, QualiSymbParam p)
        {
            List<string> values;
            List<Color> colors;
            bool isAuto;
            // Each list is replaced only when the engine returns it, so a failed read keeps the
            // previous list.
            if (ax.getStringList(symbQualModName, "qualities", out values))
                p.qualities = values;
            if (ax.getPalColors(symbQualModName, out colors, out isAuto))
                p.colors = colors;
            if (ax.getStringList(symbQualModName, "symbol_list", out values))
                p.symbols = values.ConvertAll(v => { int n; int.TryParse(v, out n); return (Param.SymbolType)n; });
            if (ax.getStringList(symbQualModName, "path_list", out values))
                p.symbolURIs = values;
        }

        internal static void writeParam(CdAX ax, QualiSymbParam p)
        {
            ax.setStringList(symbQualModName, "qualities", p.qualities);
            ax.setPalColors(symbQualModName, p.colors, false);
            // Symbols are written as their integer values, the form that readParam parses back.
            ax.setStringList(symbQualModName, "symbol_list", p.symbols.ConvertAll(s => ((Int32)s).ToString()));
            ax.setStringList(symbQualModName, "path_list", p.symbolURIs);
        }

        public override void invalidateMap(Boolean execute)
        {
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlWait;
            if (_mcontrol != null)
            {
                // Without a control, nothing is written. After a run, readParam refreshes the same
                // object.
                writeParam(_mapAX, _qualiSymbParam);
                if (execute)
                {
                    this.execute();
                    readParam(_mapAX, _qualiSymbParam);
                }
            }
            ExcelEventManager.getInstance().app.Cursor = XlMousePointer.xlDefault;
        }

        #region Serialization Utility

        public override void WriteXml(XmlWriter writer)
        {
            base.WriteXml(writer);
            // Written after the base state. ReadXml reads back in this order.
            new XmlSerializer(typeof(QualiSymbParam)).Serialize(writer, _qualiSymbParam);
        }

        public override void ReadXml(XmlReader reader)
        {
            base.ReadXml(reader);
            _qualiSymbParam = new XmlSerializer(typeof(QualiSymbParam)).Deserialize(reader) as QualiSymbParam;
        }

        #endregion
    }
}
