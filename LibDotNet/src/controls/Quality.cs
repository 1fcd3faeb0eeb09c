/*
 * Describes a serializable display class: a name, a color, a symbol kind and an optional symbol
 * path. Each constructor sets name and color. The first defaults the symbol to CIRCLE, and only
 * the four-argument form sets symbolURI, which otherwise stays "".
 */
using System;
using System.Drawing;

namespace com.aldaza.controls
{
    /// <summary>
    /// Binary serialization stores the nested SymbolType as its number, so changing the numbers
    /// below would alter how saved data reads back.
    /// </summary>
    [Serializable]
    public class Quality
    {
        public string name;
        public Color color;
        public SymbolType typeSymbol;
        public string symbolURI="";

        public Quality(string name, Color color)
        {
            this.name = name;
            this.color = color;
            typeSymbol = SymbolType.CIRCLE;
        }

        public Quality(string name, Color color, SymbolType typeSymbol)
        {
            this.name = name;
            this.color = color;
            this.typeSymbol = typeSymbol;
        }

        public Quality(string name, Color color, SymbolType typeSymbol, string symbolURI)
        {
            this.name = name;
            this.color = color;
            this.typeSymbol = typeSymbol;
            this.symbolURI = symbolURI;
        }
        /// <summary>
        /// DISK_IMAGE, TEXT and CUSTOM_IMAGE take the negative values, set apart from the run of
        /// shapes that starts at CIRCLE = 0.
        /// </summary>
        public enum SymbolType
        {
            DISK_IMAGE = -3,
            TEXT = -2,
            CUSTOM_IMAGE = -1,
            CIRCLE = 0,
            H_ELLIPSE = 1 ,
            V_ELLIPSE = 2,
            SQUARE = 3,
            H_RECTANGLE = 4,
            V_RECTANGLE = 5,
            TRIANGLE_UP = 6,
            TRIANGLE_DOWN = 7,
            STAR5 = 8,
            STAR6 = 9,
            MAN = 10,
            WOMAN = 11,
            HOUSE = 12,
            CROSS = 13,
            LONG_CROSS = 14,
            DIAG_CROSS = 15,
            CLOCK = 16,
            FLASH = 17
        }
    }
}
