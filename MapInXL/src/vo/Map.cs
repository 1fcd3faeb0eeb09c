using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using com.aldaza.cdax;
using com.aldaza.data;
using MapInXL.components;
using MapInXL.Tools;
using MapInXL.ui;
using Excel = Microsoft.Office.Interop.Excel;

namespace MapInXL.vo
{
    /// <summary>
    /// A map on the sheet: its own engine holding the scenario's diagram, the geography and the
    /// data it reads, and the picture the engine exports, placed in the map's frame. Each
    /// scenario has its subclass, which links the diagram's modules and keeps its parameters.
    /// </summary>
    public abstract class Map : IXmlSerializable
    {
        private static int _mapCount = 0;

        /// <summary>
        /// The ribbon's state while this map is active.
        /// </summary>
        public RibbonMapinxl.ETATS associatedState { get; protected set; }

        /// <summary>
        /// The scenario the map was made for, saved with it.
        /// </summary>
        public TypeScenario scenario;

        protected Excel.Shape _mcontrol;
        protected MapSizer _mapSizer;
        protected List<CaptionModule> _captionsList = new List<CaptionModule>();
        protected Selection _selection;
        protected CdAX _mapAX;
        protected string _mapDataModName = "MapData";
        protected string _mapDecoModName = "MapDeco";

        private GlobalParam _globalParam;
        private RectangleD _bounds = new RectangleD();
        private Excel.Worksheet _sheet;
        private string _pictureName;

        /// <summary>
        /// The geographical bounds of the map, as the engine last gave them.
        /// </summary>
        public RectangleD bounds
        {
            get { return _bounds; }
        }

        public GlobalParam globalParam
        {
            get { return _globalParam; }
        }

        /// <summary>
        /// The map's picture on the sheet (null until the engine exported one).
        /// </summary>
        public Excel.Shape control
        {
            get { return _mcontrol; }
        }

        public CdAX mapAX
        {
            get { return _mapAX; }
        }

        /// <summary>
        /// Loads the diagram param\diagrams\diagName.cd into a new engine and places its picture
        /// on the active sheet. Throws when the engine is not activated.
        /// </summary>
        protected Map(Selection sel, string diagName, GlobalParam globalParam)
        {
            _selection = sel;
            _globalParam = globalParam != null ? globalParam : new GlobalParam();
            _mapSizer = _globalParam.mapSizer;
            _sheet = (Excel.Worksheet)ExcelEventManager.getInstance().app.ActiveSheet;
            _pictureName = "MapInXL map " + (++_mapCount);
            _mapAX = new CdAX();
            short error;
            string diagPath = Path.Combine(Path.Combine(Path.Combine(MapinxlAddin.addinPath, "param"), "diagrams"), diagName + ".cd");
            _mapAX.cdax.cd_setdiagfile(diagPath, 0, out error);
            if (error == 1)
            {
                refreshControls(_mapSizer, null);
            }
            else
            {
                string message;
                _mapAX.cdax.cd_geterr(out message);
                ExceptionManager.catchManager(new Exception(message), ExceptionManager.eType.DIAG_CONFIGURATION_ERROR);
            }
        }

        /// <summary>
        /// Exports the engine's picture at the frame's size and puts it in place of the map's
        /// picture; the frame's resizing calls it too (e is unused).
        /// </summary>
        public void refreshControls(MapSizer sizer, EventArgs e)
        {
            short ret;
            string picture = new TempFile(new byte[0], TypeExtension.PNG).URI;
            _mapAX.cdax.cd_exppng(picture, (short)sizer.width, (short)sizer.height, "", out ret);
            if (ret == 1)
            {
                remove();
                _mcontrol = _sheet.Shapes.AddPicture(picture, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue,
                    sizer.left, sizer.top, sizer.width, sizer.height);
                _mcontrol.Name = _pictureName;
            }
        }

        /// <summary>
        /// Takes the map's picture off the sheet.
        /// </summary>
        public void remove()
        {
            if (_mcontrol != null)
            {
                _mcontrol.Delete();
                _mcontrol = null;
            }
        }

        /// <summary>
        /// Reads the map's main values back from the engine: its bounds.
        /// </summary>
        public void initMainParam()
        {
            _mapAX.getBounds(_mapDataModName, out _bounds);
        }

        /// <summary>
        /// True once the map's parameters came back from the engine.
        /// </summary>
        public bool hasParam()
        {
            return getQuantiSymbParam() != null || getQuantiFillParam() != null || getPieChartsParam() != null || getBarChartsParam() != null
                || getPortionsParam() != null || getQualiFillParam() != null || getQualiSymbParam() != null;
        }

        public virtual QuantiSymbParam getQuantiSymbParam()
        {
            return null;
        }

        public virtual QuantiFillParam getQuantiFillParam()
        {
            return null;
        }

        public virtual PieChartsParam getPieChartsParam()
        {
            return null;
        }

        public virtual BarChartsParam getBarChartsParam()
        {
            return null;
        }

        public virtual PortionsParam getPortionsParam()
        {
            return null;
        }

        public virtual QualiFillParam getQualiFillParam()
        {
            return null;
        }

        public virtual QualiSymbParam getQualiSymbParam()
        {
            return null;
        }

        /// <summary>
        /// Links the diagram's data modules to the selection's data files.
        /// </summary>
        public abstract bool setDataFiles(bool execute);

        /// <summary>
        /// Writes the parameters into the engine, and with execute draws the map again.
        /// </summary>
        public abstract void invalidateMap(bool execute);

        #region Engine helpers

        /// <summary>
        /// Configures the map once its diagram loaded: links the map and data files, then on a
        /// first run (no saved parameters) lets firstRun take the engine's own, or else writes the
        /// saved ones into the engine. An error is told to the user, and a first run that fails
        /// leaves the map without parameters.
        /// </summary>
        protected void configure(bool first)
        {
            if (_mcontrol != null)
            {
                try
                {
                    if (!setMapFiles() || !setDataFiles(false))
                        throw new Exception(GetType().ToString() + " : diagram configuration failed");
                    if (first)
                        firstRun();
                    else
                        invalidateMap(false);
                }
                catch (Exception e)
                {
                    ExceptionManager.catchManager(e, ExceptionManager.eType.DIAG_CONFIGURATION_ERROR);
                }
            }
        }

        /// <summary>
        /// Makes the parameters of a new map from the engine's; they are set only once complete.
        /// </summary>
        protected virtual void firstRun()
        {
        }

        /// <summary>
        /// Links the data module of each numeric series (dataModPrefix followed by 1 to max) and
        /// unlinks the others; modName counts them in series_nb.
        /// </summary>
        protected bool linkSeries(string dataModPrefix, int max, string modName)
        {
            bool hasError = false;
            int count = _selection.dataFiles.numDataFiles.Count;
            if (count == 0 || count > max)
                throw new Exception(GetType().Name + " takes 1 to " + max + " series");
            for (int i = 0; i < max && !hasError; i++)
            {
                hasError = !linkData(dataModPrefix + (i + 1), i < count ? _selection.dataFiles.numDataFiles[i] : null);
            }
            return !hasError && _mapAX.setValue(modName, "series_nb", count.ToString());
        }

        /// <summary>
        /// count colours taken from the palette in turn.
        /// </summary>
        protected static List<System.Drawing.Color> cycle(List<System.Drawing.Color> palette, int count)
        {
            List<System.Drawing.Color> colors = new List<System.Drawing.Color>();
            for (int i = 0; i < count; i++)
            {
                colors.Add(palette[i % palette.Count]);
            }
            return colors;
        }

        /// <summary>
        /// Executes the diagram without drawing it.
        /// </summary>
        protected void executeOnly()
        {
            short error = 0;
            _mapAX.cdax.cd_execute(ref error);
        }

        /// <summary>
        /// Points the map modules at the geography's files: the user's files for a custom map,
        /// the built-in map's temporary files otherwise.
        /// </summary>
        protected bool setMapFiles()
        {
            Geogr geogr = _selection.geogr;
            bool custom = geogr.typeGeogr == TypeGeogr.CUSTOM;
            if (!custom && (geogr.typeGeogr <= TypeGeogr.CUSTOM || geogr.typeGeogr >= TypeGeogr.MAPS_COUNT))
            {
                throw new Exception(GetType().ToString() + " : invalid working map");
            }
            return _mapAX.reinforceMap(_mapDataModName)
                && _mapAX.setValue(_mapDataModName, "path", custom ? geogr.customMapDataPath : geogr.dataVxfFile.URI)
                && _mapAX.reinforceMap(_mapDecoModName)
                && _mapAX.setValue(_mapDecoModName, "path", custom ? geogr.customMapDecoPath : geogr.decoVxfFile.URI);
        }

        /// <summary>
        /// Links a data module to a data file; a null file unlinks it.
        /// </summary>
        protected bool linkData(string dataModName, TempFile file)
        {
            return _mapAX.reinforceData(dataModName) && _mapAX.setValue(dataModName, "path", file == null ? "" : file.URI);
        }

        /// <summary>
        /// The distinct values of a data file's data column, in the order they come.
        /// </summary>
        protected static List<string> distinctValues(TempFile file)
        {
            List<string> values = new List<string>();
            string[] lines = File.ReadAllLines(file.URI);
            for (int i = 1; i < lines.Length; i++)
            {
                string[] cells = lines[i].Split('\t');
                if (cells.Length > 1 && cells[1].Length > 0 && !values.Contains(cells[1]))
                {
                    values.Add(cells[1]);
                }
            }
            return values;
        }

        protected static void readBool(CdAX ax, string modName, string tag, ref bool field)
        {
            string val;
            if (ax.getValue(modName, tag, out val))
                field = val == "T";
        }

        protected static void readDouble(CdAX ax, string modName, string tag, ref double field)
        {
            string val;
            if (ax.getValue(modName, tag, out val))
                double.TryParse(val, out field);
        }

        protected static void readInt(CdAX ax, string modName, string tag, ref int field)
        {
            string val;
            if (ax.getValue(modName, tag, out val))
                int.TryParse(val, out field);
        }

        protected static void readString(CdAX ax, string modName, string tag, ref string field)
        {
            string val;
            if (ax.getValue(modName, tag, out val))
                field = val;
        }

        protected static void readFont(CdAX ax, string modName, string tag, ref string field)
        {
            string val;
            if (ax.getValue(modName, tag, out val))
                field = Param.getFontName(val);
        }

        /// <summary>
        /// A list of numbers kept as a list of values under a tag.
        /// </summary>
        protected static void readDoubles(CdAX ax, string modName, string tag, ref List<double> field)
        {
            List<string> values;
            if (ax.getStringList(modName, tag, out values))
            {
                field = values.ConvertAll(v => { double d; double.TryParse(v, out d); return d; });
            }
        }

        protected static void writeBool(CdAX ax, string modName, string tag, bool value)
        {
            ax.setValue(modName, tag, value ? "T" : "F");
        }

        protected static void writeDoubles(CdAX ax, string modName, string tag, List<double> values)
        {
            ax.setStringList(modName, tag, values.ConvertAll(v => v.ToString()));
        }

        /// <summary>
        /// Executes the diagram and draws the map again.
        /// </summary>
        protected void execute()
        {
            short error = 0;
            _mapAX.cdax.cd_execute(ref error);
            refreshControls(_mapSizer, null);
        }

        #endregion

        #region Serialization Utility

        /// <summary>
        /// Writes the scenario, the geography, the data tables and the global parameters.
        /// </summary>
        public virtual void WriteXml(XmlWriter writer)
        {
            writer.WriteElementString("scenario", ((int)scenario).ToString());
            writer.WriteStartElement("geogr");
            _selection.geogr.WriteXml(writer);
            writer.WriteEndElement();
            writer.WriteStartElement("data");
            _selection.dataFiles.dataSet.WriteXml(writer, XmlWriteMode.WriteSchema);
            writer.WriteEndElement();
            new XmlSerializer(typeof(GlobalParam)).Serialize(writer, _globalParam);
        }

        /// <summary>
        /// Reads back what WriteXml wrote. The map was made from the same scenario, geography and
        /// data (readSource), so only the global parameters are taken.
        /// </summary>
        public virtual void ReadXml(XmlReader reader)
        {
            TypeScenario savedScenario;
            Selection savedSelection;
            readSource(reader, out savedScenario, out savedSelection, out _globalParam);
            _mapSizer = _globalParam.mapSizer;
        }

        /// <summary>
        /// Reads what a saved map is made from; the reader stands on the map's element.
        /// </summary>
        public static void readSource(XmlReader reader, out TypeScenario scenario, out Selection selection, out GlobalParam globalParam)
        {
            reader.ReadStartElement();
            scenario = (TypeScenario)reader.ReadElementContentAsInt("scenario", "");
            reader.ReadStartElement("geogr");
            TypeGeogr type = (TypeGeogr)reader.ReadElementContentAsInt("type", "");
            Geogr geogr;
            if (type == TypeGeogr.CUSTOM)
            {
                string dataPath = reader.ReadElementContentAsString("customMapDataPath", "");
                geogr = new Geogr(dataPath, reader.ReadElementContentAsString("customMapDecoPath", ""));
            }
            else
            {
                geogr = new Geogr(type);
            }
            reader.ReadEndElement();
            reader.ReadStartElement("data");
            DataSet dataSet = new DataSet();
            dataSet.ReadXml(reader, XmlReadMode.ReadSchema);
            reader.ReadEndElement();
            selection = new Selection(geogr, new object[0, 0]);
            selection.dataFiles = new DataImport.DataFiles(dataSet);
            globalParam = (GlobalParam)new XmlSerializer(typeof(GlobalParam)).Deserialize(reader);
        }

        public XmlSchema GetSchema()
        {
            return null;
        }

        #endregion
    }
}
