using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace MapInXL.vo
{
    /// <summary>
    /// Settings of a quantitative filling: the palette, the classes and their thresholds, and the
    /// caption; saved with XmlSerializer.
    /// </summary>
    public class QuantiFillParam : Param
    {
        /// <summary>
        /// The engine's ways of cutting the values into classes (its quant_type).
        /// </summary>
        public enum QuantificationType { EQUAL_INTERVALS = 0, QUANTILES = 1, STANDARD_DEVIATION = 2, JENKS = 3, TAI = 4, USER_DEFINED = 5 };

        /// <summary>
        /// Saved through htmlColors as HTML strings.
        /// </summary>
        [XmlIgnore]
        public List<Color> colors;
        public bool isAutoPalette;
        public int classesCount;
        public QuantificationType quantification;
        public List<double> autoThresholds;
        public List<double> userThresholds;
        public double jenksFactor;
        public double taiFactor;
        public double betweenVariance;
        public double withinVariance;
        public bool showCaption;
        public string captionTitle;
        public string captionFont;
        public bool captionAutoSize;
        public double captionSize;
        public bool captionAutoPrec;
        public int captionPrecBefore;
        public int captionPrecAfter;
        public CaptionText captionText = CaptionText.HOOK;
        public bool captionBorder;
        public int columnNumber;

        /// <summary>
        /// The colors as HTML strings, for example "#FF8000"; an array, so that reading it back
        /// sets the colors at once.
        /// </summary>
        [XmlArray("Colors"), XmlArrayItem("Color")]
        public string[] htmlColors
        {
            get { return colors == null ? null : colors.ConvertAll(c => ColorTranslator.ToHtml(c)).ToArray(); }
            set { colors = value == null ? null : new List<string>(value).ConvertAll(s => ColorTranslator.FromHtml(s)); }
        }
    }
}
