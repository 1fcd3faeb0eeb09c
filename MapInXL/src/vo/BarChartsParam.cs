using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;

namespace MapInXL.vo {
    public class BarChartsParam : Param {
        public double height;
        public double width;
        public double value;
        public bool showCaption;
        public string captionPropTitle;
        public string captionQualiTitle;
        public string captionFont;
        public bool captionAutoSize;
        public double captionSize;
        public bool captionAutoPrec;
        public int captionPrecBefore;
        public int captionPrecAfter;
        public bool captionBorder;
        public int columnNumber;
        private List<string> _deserializedHtmlColors;

        /// <summary>
        /// Converts the HTML strings held after deserialization into colors on the first read. They
        /// are appended to any colors already in the list, and then the strings are dropped so they
        /// are added only once.
        /// </summary>
        [XmlIgnore]
        public List<Color> Colors {
            get {
                if (colors == null)
                {
                    colors = new List<Color>();
                }
                if (_deserializedHtmlColors != null)
                {
                    foreach (string htmlColor in _deserializedHtmlColors)
                    {
                        colors.Add(System.Drawing.ColorTranslator.FromHtml(htmlColor));
                    }
                    _deserializedHtmlColors = null;    
                }
                return colors;
            }
        }

        /// <summary>
        /// This is the form saved to XML. The getter gives pending deserialized strings if there
        /// are any; otherwise it builds a fresh list from colors when there are some (null when
        /// there are none, so that deserializing fills a list of its own), and changes to the
        /// returned list are not kept. The setter only stores the strings, and they are converted on the next
        /// Colors read.
        /// </summary>
        [XmlArray("Colors"), XmlArrayItem("Color")]
        public List<string> htmlColors {
            get
            {
                if (_deserializedHtmlColors != null)
                {
                    return _deserializedHtmlColors;
                }
                if (colors != null && colors.Count > 0)
                {
                    List<string> htmlColors = new List<string>();
                    foreach (Color color in colors)
                    {
                        htmlColors.Add(System.Drawing.ColorTranslator.ToHtml(color));
                    }
                    return htmlColors;
                }
                return null;
            }
            set
            {
                _deserializedHtmlColors = value;
            } 
        }
       

        public bool autoSize = true;

        /// <summary>
        /// Not saved directly; it is stored through htmlColors. For example, red is written as
        /// "Red" and black as "Black".
        /// </summary>
        [XmlIgnore]
        public List<Color> colors = new List<Color>();
        public List<string> qualities = new List<string>();
        public BarChartsParam() {}
    }
}
