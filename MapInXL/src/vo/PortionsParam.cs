/*
 * Holds the settings for portions as public fields and properties, shaped for XmlSerializer:
 * colors are kept out of the XML and carried as strings instead.
 */
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;
using Microsoft.Office.Interop.Excel;
using MapInXL.ui.Portions;

namespace MapInXL.vo
{
	public class PortionsParam : Param
    {    
        public bool autoSize;
        
		public double size;
		public double value;
        
		[XmlIgnore()]
		public Color data1Color;
		/// <summary>
		/// Each color is marked XmlIgnore and goes through a string property instead. The getter
		/// writes ColorTranslator.ToHtml of the color, and the setter parses it back with FromHtml
		/// when the XML is read. The two properties below work the same way.
		/// </summary>
		public string htmlData1Color 
        {
		    get
            {
                return ColorTranslator.ToHtml(data1Color);
            }
            set {
                data1Color = ColorTranslator.FromHtml(value);
            }
		}
		
		[XmlIgnore()]
        public Color data2Color;
		public string htmlData2Color 
        {
		    get
            {
                return ColorTranslator.ToHtml(data2Color);
            }
            set {
                data2Color = ColorTranslator.FromHtml(value);
            }
		}

        [XmlIgnore()]
		public Color borderColor;
		public string htmlBorderColor 
        {
		    get
            {
                return ColorTranslator.ToHtml(borderColor);
            }
            set {
                borderColor = ColorTranslator.FromHtml(value);
            }
		}

        /// <summary>
        /// This list and captionStepsValues start as null until assigned, so readers must check
        /// before use.
        /// </summary>
        public List<string> dataNames = null;

        public bool hasBorder;
        
        public bool showCaption;
		public string captionPropTitle;		
		public string captionQualiTitle;		
		public string captionFont;		
		public bool captionAutoSize;		
		public double captionSize;		
        public List<double> captionStepsValues = null;
        public int captionSteps;
        public bool autoStep;        
        public bool captionBorder;
        public int columnNumber;
    }
}
