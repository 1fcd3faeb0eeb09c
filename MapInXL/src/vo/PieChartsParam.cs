using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace MapInXL.vo
{
    /// <summary>
    /// Settings of pie charts: one colour and name a slice, the size and angle of the pies, and
    /// their caption; saved with XmlSerializer.
    /// </summary>
    public class PieChartsParam : Param
    {
        /// <summary>
        /// Saved through htmlColors as HTML strings.
        /// </summary>
        [XmlIgnore]
        public List<Color> colors = new List<Color>();
        public List<string> dataNames = new List<string>();
        public bool proportional;
        public bool autoSize;
        public double angle;
        public double value;
        public double size;
        public bool showCaption;
        public string captionPropTitle;
        public string captionQualiTitle;
        public string captionFont;
        public bool captionAutoSize;
        public double captionSize;
        public bool captionAutoPrec;
        public int captionPrecBefore;
        public int captionPrecAfter;
        public List<double> captionStepsValues = new List<double>();
        public int captionSteps;
        public bool autoStep;
        public bool captionBorder;
        public int columnNumber;

        /// <summary>
        /// The colors as HTML strings, for example "Red" or "#010203"; an array, so that reading
        /// it back sets the colors at once.
        /// </summary>
        [XmlArray("Colors"), XmlArrayItem("Color")]
        public string[] htmlColors
        {
            get { return colors.ConvertAll(c => ColorTranslator.ToHtml(c)).ToArray(); }
            set { colors = new List<string>(value).ConvertAll(s => ColorTranslator.FromHtml(s)); }
        }
    }
}
