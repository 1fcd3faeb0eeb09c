/*
 * Holds the settings for drawing quantitative symbols and their captions as public fields that
 * XmlSerializer writes directly. The Color fields are skipped by the serializer. They are saved
 * instead through the html properties, which convert them to and from HTML color strings.
 */
using System.Xml.Serialization;
using System.Drawing;

namespace MapInXL.vo
{
    public class QuantiSymbParam : Param
    {
        public SymbolType symbolType;
        public string symbolURI;
        public double symbolSize;
        public double symbolValue;
        public bool autoSize;
        [XmlIgnore]
        public Color borderColor;
        public bool hasBorder;
        public double borderThickness;
        [XmlIgnore]
        public Color positiveColor;
        [XmlIgnore]
        public Color negativeColor;
        public bool showCaption;
        public string captionTitle;
        public string captionFont;
        public bool captionAutoSize;
        public double captionSize;
        public bool captionAutoPrec;
        public int captionPrecBefore;
        public int captionPrecAfter;
        public bool captionBorder;
        public int columnNumber;

        /// <summary>
        /// ColorTranslator.ToHtml gives a known color's name or a #RRGGBB hex string; Color.Red,
        /// for example, becomes Red. FromHtml parses either form back when the XML is read.
        /// </summary>
        public string htmlBorderColor { get { return ColorTranslator.ToHtml(borderColor); } set { borderColor = ColorTranslator.FromHtml(value); } }
        public string htmlPositiveColor { get { return ColorTranslator.ToHtml(positiveColor); } set { positiveColor = ColorTranslator.FromHtml(value); } }
        public string htmlNegativeColor { get { return ColorTranslator.ToHtml(negativeColor); } set { negativeColor = ColorTranslator.FromHtml(value); } }
    }
}
