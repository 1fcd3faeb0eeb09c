/*
 * Keeps the workbook's maps in one shared instance. createMap builds and draws a map for a
 * scenario, appends it and makes it active, which also switches the ribbon to that map's state.
 * save writes all maps as one XML part under MAPS_NAMESPACE. load runs when a workbook opens: it
 * clears the list, deletes the saved map pictures from the active sheet, and calls createMap again
 * for each saved entry before restoring that map's parameters from the same XML.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using MapInXL.ui;
using MapInXL.vo;
using Excel = Microsoft.Office.Interop.Excel;

namespace MapInXL
{
    /// <summary>
    /// The maps of the workbook: builds the map of a scenario, keeps which one is active, and
    /// saves them into the workbook and rebuilds them when it opens.
    /// </summary>
    public class MapsManager
    {
        /// <summary>
        /// The namespace of the workbook's XML part that holds the maps.
        /// </summary>
        public const string MAPS_NAMESPACE = "urn:mapinxl:maps";

        /// <summary>
        /// Made on the first getInstance call, so the workbook event handlers and the ribbon reach
        /// the same list through it.
        /// </summary>
        private static MapsManager _instance = null;

        /// <summary>
        /// Kept in order of creation, which is also the order save writes and load rebuilds.
        /// </summary>
        private List<Map> _maps = new List<Map>();
        private Map _activeMap = null;

        public Map activeMap
        {
            get { return _activeMap; }
        }

        public List<Map> maps
        {
            get { return _maps; }
        }

        private MapsManager()
        {
        }

        public static MapsManager getInstance()
        {
            if (_instance == null)
            {
                _instance = new MapsManager();
            }
            return _instance;
        }

        /// <summary>
        /// The map class of each scenario, on its default parameters.
        /// </summary>
        private static Map newMap(TypeScenario scenario, Selection selection, GlobalParam globalParam)
        {
            // Every map starts with null parameters, and the two combined scenarios take a second
            // null for their second set. An unknown scenario, such as NULL, throws, and createMap
            // reports that as a configuration error.
            switch (scenario)
            {
                case TypeScenario.FILL_QUANT:
                    return new QuantiFillMap(selection, null, globalParam);
                case TypeScenario.SYMB_QUANT:
                    return new QuantiSymbMap(selection, null, globalParam);
                case TypeScenario.PIES:
                    return new PieChartsMap(selection, null, globalParam);
                case TypeScenario.FILL_QUAL:
                    return new QualiFillMap(selection, null, globalParam);
                case TypeScenario.SYMB_QUAL:
                    return new QualiSymbMap(selection, null, globalParam);
                case TypeScenario.CHARTS:
                    return new BarChartsMap(selection, null, globalParam);
                case TypeScenario.FILL_QUANT_SYMB_QUANT:
                    return new QuantiSymbQuantiFillMap(selection, null, null, globalParam);
                case TypeScenario.FILL_QUANT_SYMB_QUAL:
                    return new QualiSymbQuantiFillMap(selection, null, null, globalParam);
                case TypeScenario.PORTIONS:
                    return new PortionsMap(selection, null, globalParam);
                default:
                    throw new Exception("No map for the scenario " + scenario);
            }
        }

        /// <summary>
        /// Builds and draws the map of the scenario from an imported selection, and makes it the
        /// active map. A map the engine could not configure is taken off the sheet; the user was
        /// told why. Answers the new map, or null.
        /// </summary>
        public Map createMap(TypeScenario scenario, Selection selection, GlobalParam globalParam)
        {
            Map map = null;
            try
            {
                map = newMap(scenario, selection, globalParam);
                map.scenario = scenario;
                // Drawing and main parameters are set up only for a map that reports parameters.
                // One that doesn't is rejected below.
                if (map.hasParam())
                {
                    map.invalidateMap(true);
                    map.initMainParam();
                }
            }
            catch (Exception e)
            {
                ExceptionManager.catchManager(e, ExceptionManager.eType.DIAG_CONFIGURATION_ERROR);
            }
            // An exception thrown after the map object exists still leaves map set, so these
            // checks apply to it too. A map without parameters or without a control is removed and
            // null is returned. Nothing is added or activated.
            if (map == null || !map.hasParam() || map.control == null)
            {
                if (map != null)
                {
                    map.remove();
                }
                return null;
            }
            _maps.Add(map);
            activate(map);
            return map;
        }

        private void activate(Map map)
        {
            _activeMap = map;
            Globals.MapinxlAddin.mainRibbon.setState(map == null ? RibbonMapinxl.ETATS.NOMAP : map.associatedState);
        }

        /// <summary>
        /// Writes every map into the workbook, in place of what it held before.
        /// </summary>
        public void save(Excel.Workbook workbook)
        {
            // Old parts in this namespace are removed first, so the workbook holds a single maps
            // part after each save.
            foreach (Microsoft.Office.Core.CustomXMLPart part in workbook.CustomXMLParts.SelectByNamespace(MAPS_NAMESPACE))
            {
                part.Delete();
            }
            StringWriter text = new StringWriter();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            using (XmlWriter writer = XmlWriter.Create(text, settings))
            {
                // The root is mx:maps, with one map element per map in list order. load reads each
                // child of this root back as one entry.
                writer.WriteStartElement("mx", "maps", MAPS_NAMESPACE);
                foreach (Map map in _maps)
                {
                    writer.WriteStartElement("map");
                    map.WriteXml(writer);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            workbook.CustomXMLParts.Add(text.ToString());
        }

        /// <summary>
        /// Builds again the maps saved in the workbook, in place of their saved pictures.
        /// </summary>
        public void load(Excel.Workbook workbook)
        {
            // Resetting first, with the ribbon back to its no-map state, drops maps from a
            // workbook opened earlier before this one's are rebuilt.
            _maps.Clear();
            activate(null);
            Excel.Worksheet sheet = (Excel.Worksheet)ExcelEventManager.getInstance().app.ActiveSheet;
            // Only the active sheet is searched. Shapes whose names start with "MapInXL map" are
            // removed and replaced by the maps drawn again below.
            foreach (Excel.Shape shape in sheet.Shapes)
            {
                if (shape.Name.StartsWith("MapInXL map"))
                {
                    shape.Delete();
                }
            }
            foreach (Microsoft.Office.Core.CustomXMLPart part in workbook.CustomXMLParts.SelectByNamespace(MAPS_NAMESPACE))
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(part.XML);
                foreach (XmlElement element in doc.DocumentElement.ChildNodes)
                {
                    TypeScenario scenario;
                    Selection selection;
                    GlobalParam globalParam;
                    try
                    {
                        // A source that can't be read skips only this entry, after the user is
                        // told. Later entries still load.
                        Map.readSource(reader(element), out scenario, out selection, out globalParam);
                    }
                    catch (Exception e)
                    {
                        ExceptionManager.catchManager(e, ExceptionManager.eType.DIAG_CONFIGURATION_ERROR);
                        continue;
                    }
                    // createMap draws the map on default parameters and adds it. The saved
                    // parameters are then read through a new reader on the same element, because
                    // an XmlReader only moves forward. The map is then drawn again and made
                    // active, so the last map loaded ends up active.
                    Map map = createMap(scenario, selection, globalParam);
                    if (map != null)
                    {
                        map.ReadXml(reader(element));
                        map.invalidateMap(true);
                        activate(map);
                    }
                }
            }
        }

        private static XmlReader reader(XmlElement element)
        {
            // Reading from the element's own markup gives a reader positioned on the map element
            // itself.
            XmlReader reader = XmlReader.Create(new StringReader(element.OuterXml));
            reader.MoveToContent();
            return reader;
        }
    }
}
