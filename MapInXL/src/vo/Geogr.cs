using System;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;
using MapInXL.Tools;
using DataImport;
using com.aldaza.data;

namespace MapInXL.vo
{
    /// <summary>
    /// Géographie
    /// 
    /// Un VO essentiellement pensé pour la sérialisabilité de son contenu pour pouvoir faire le même
    /// chez la classe parente
    /// </summary>
    public class Geogr : IXmlSerializable
    {
        private TypeGeogr _typeGeogr;             // le type de géographie

        private Vxf _dataVxf;                     // le vxf de données
        private Vxf _decoVxf;                     // le vxf de déco

        private TempFile _dataVxfFile;            // référence sur le fichier d'image temporaire
        private TempFile _decoVxfFile;            // référence sur le fichier d'image temporaire


        /// <summary>
        /// getter sur le type de géographie
        /// </summary>
        public TypeGeogr    typeGeogr       { get { return _typeGeogr ; } }
        /// <summary>
        /// getter sur le chemin concerné
        /// </summary>
        public String       customMapDataPath { get { return _vxfDataPath; } }
        public String       customMapDecoPath { get { return _vxfDecoPath; } }
        public Vxf          dataVxf         { get { return _dataVxf; } }
        public Vxf          decoVxf         { get { return _decoVxf; } }
        public TempFile     dataVxfFile     { get { return _dataVxfFile; } }
        public TempFile     decoVxfFile     { get { return _decoVxfFile; } }

        private String _vxfDataPath = "";         // le chemin du xml de données à utiliser
        private String _vxfDecoPath = "";         // le chemin du xml de PM à utiliser


        /// <summary>
        /// initialisation
        /// </summary>
        public Geogr()
        {
            // NULL marks a geography with no map loaded; the parameterised constructors run this
            // first and then overwrite the fields they use.
            _typeGeogr = TypeGeogr.NULL;
            _vxfDataPath = "";
            _vxfDecoPath = "";

            _dataVxf = null;
            _decoVxf = null;

            _dataVxfFile = null;
            _decoVxfFile = null;
        }

        /// <summary>
        /// constructeur pour une géographie non custom
        /// </summary>
        public Geogr(TypeGeogr type) : this()
        {
            _typeGeogr = type;

            byte[] mapVxf;

            // récupération de la ressource associée
            System.Resources.ResourceManager rm = new System.Resources.ResourceManager("MapInXL.Properties.Resources", System.Reflection.Assembly.GetExecutingAssembly());
            // The enum's integer value indexes the resource-name table, so the order of TypeGeogr
            // members must match DataImpDB.enum2mapData and enum2mapDeco.
            mapVxf = (byte[])rm.GetObject(DataImpDB.enum2mapData[(int)_typeGeogr]);

            // création du vxf de données associé
            _dataVxf = new Vxf();

            /** Création du fichier temporaire support du VXF de données **/
            if (_dataVxf.load(mapVxf))
            {
                // Names are built only after a successful load; a failed load throws with the
                // Vxf's last error instead of leaving a half-built geography.
                _dataVxf.buildIdNames();
                // A built-in map lives only inside the assembly resources, so its bytes are also
                // written to a temporary file for consumers that need a path on disk; custom maps
                // already have one and get no TempFile.
                _dataVxfFile = new TempFile(mapVxf, TypeExtension.NULL); 
            }
            else {throw new Exception(_dataVxf.lastError); }

            // récupération du bon vxf de déco
            mapVxf = (byte[])rm.GetObject(DataImpDB.enum2mapDeco[(int)_typeGeogr]);

            // création du vxf de déco associé
            _decoVxf = new Vxf();

            /** Création du fichier temporaire support du VXF de DECO **/
            if (_decoVxf.load(mapVxf))
            {
                /** Création du fichier temporaire du VXF **/
                _decoVxfFile = new TempFile(mapVxf, TypeExtension.NULL);
            }
            else { throw new Exception(_decoVxf.lastError); }
        }

        /// <summary>
        /// constructeur pour une géographie custom
        /// </summary>
        public Geogr(String vxfDataPath, String vxfDecoPath)    : this()
        {
            _typeGeogr = TypeGeogr.CUSTOM;

            #region Fichier de données
            // Only a custom geography keeps its source paths; they are what WriteXml records so
            // the map can be found again from the saved XML.
            _vxfDataPath = vxfDataPath;

            // création du vxf de données associé
            _dataVxf = new Vxf();

            /** Chargement du VXF de données **/
            if (_dataVxf.load(_vxfDataPath))
            {
                _dataVxf.buildIdNames();
            }
            else { throw new Exception(_dataVxf.lastError); }
            #endregion

            #region Fichier de PM
            // The decoration layer is optional for a custom map: a null or empty path leaves
            // _decoVxf null and _vxfDecoPath at "", so callers must handle a missing decoration
            // layer.
            if (vxfDecoPath != null && vxfDecoPath.Length > 0)
            {
                _vxfDecoPath = vxfDecoPath;
                _decoVxf = new Vxf();
                if (!_decoVxf.load(_vxfDecoPath))
                {
                    throw new Exception(_decoVxf.lastError);
                }
            }
            #endregion
        }

        #region Sérialisation XML

        /****** IXmlSerializable ******/

        /// <summary>
        /// convertisseur C# -> XML
        /// </summary>
        /// <param name="writer">le flux XML ouvert en cours d'écriture </param>
        public void WriteXml(System.Xml.XmlWriter writer) 
        {
            writer.WriteStartElement("type");  // Type de géographie
                // The type is stored as its integer value, so renumbering TypeGeogr would change
                // the meaning of previously saved XML.
                writer.WriteValue((int)_typeGeogr);
            writer.WriteEndElement();

            // Built-in maps are rebuilt from the type alone, so only custom maps need their file
            // paths written; the decoration path is written even when it is "".
            if (_typeGeogr == TypeGeogr.CUSTOM)
            {
                // Fichier de données personnalisé
                writer.WriteStartElement("customMapDataPath");
                    writer.WriteValue(customMapDataPath);
                writer.WriteEndElement();

                // Fichier de déco personnalisé
                writer.WriteStartElement("customMapDecoPath");
                writer.WriteValue(customMapDecoPath);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// convertisseur XML -> C# (ne lit rien)
        /// </summary>
        /// <param name="reader">le flux XML ouvert en cours de lecture</param>
        public void ReadXml(System.Xml.XmlReader reader) 
        {
        }

        /// <summary>
        /// schéma XML de la classe
        /// </summary>
        /// <returns>null</returns>
        public System.Xml.Schema.XmlSchema GetSchema() 
        { 
            // No schema is supplied.
            return null;
        }
        #endregion
    }
}
