/*
 * Stores the settings of a qualitative fill: caption display options, a column count, a list of
 * quality names and their colors. Since Color cannot go through XmlSerializer, colors are written
 * and read as HTML color strings via htmlColors; strings read back are kept aside and converted
 * into Color values the first time Colors is read.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using System;
using System.Drawing;

namespace MapInXL.vo
{
    public class QualiFillParam : Param
    {
        [System.Xml.Serialization.XmlIgnore]
        public List<System.Drawing.Color> colors;
        public bool showCaption;
        public string captionTitle;
        public string captionFont;
        public bool captionAutoSize;
        public double captionSize;
        public bool captionBorder;
        public int columnNumber;
        public List<string> qualities = new List<string>();

        // Ignore Color, which is not serializable
        [XmlIgnore]
        public List<System.Drawing.Color> Colors
        {
            get
            {
                if (colors == null)
                {
                    colors = new List<Color>();
                }
                // Pending strings are appended to any colors already present, then cleared so each
                // is converted only once.
                if (_deserializedHtmlColors != null)
                {
                    foreach (string s in _deserializedHtmlColors)
                    {
                        colors.Add(System.Drawing.ColorTranslator.FromHtml(s));
                    }
                    _deserializedHtmlColors = null;
                }
                return colors;
            }
        }

        private List<string> _deserializedHtmlColors;

        // Convert Colors to string when serializing
        [XmlArray("Colors"), XmlArrayItem("Color")]
        public List<string> htmlColors
        {
            get
            {
                // Until Colors is read, the raw strings are returned unchanged.
                if (_deserializedHtmlColors != null)
                {   // Right after deserialization
                    return _deserializedHtmlColors;
                }
                else if (colors != null)
                {   // When serializing
                    // Built fresh on each get, so edits to the returned list do not reach colors.
                    List<string> htmlColors = new List<string>();
                    foreach (Color c in colors)
                    {
                        htmlColors.Add(ColorTranslator.ToHtml(c));
                    }
                    return htmlColors;
                }
                else return null;
            }
            set
            {   // This property is automatically called when deserializing
                // Only stores the strings; conversion waits for the Colors getter.
                _deserializedHtmlColors = value;
            }
        }

    }
}
