using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace MapInXL.vo
{
    /// <summary>
    /// Settings of qualitative symbols: each quality with its colour and its symbol (a drawn
    /// shape, or an image of the symbols folder); saved with XmlSerializer.
    /// </summary>
    public class QualiSymbParam : Param
    {
        public List<string> qualities = new List<string>();
        /// <summary>
        /// Saved through htmlColors as HTML strings.
        /// </summary>
        [XmlIgnore]
        public List<Color> colors = new List<Color>();
        public List<SymbolType> symbols = new List<SymbolType>();
        public List<string> symbolURIs = new List<string>();

        [XmlArray("Colors"), XmlArrayItem("Color")]
        public string[] htmlColors
        {
            get { return colors.ConvertAll(c => ColorTranslator.ToHtml(c)).ToArray(); }
            set { colors = new List<string>(value).ConvertAll(s => ColorTranslator.FromHtml(s)); }
        }
    }
}
