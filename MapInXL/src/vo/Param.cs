/*
 * Holds the shared font table and palette helpers used by the parameter classes. buildFonts reads
 * a font description file into the static fonts table, mapping each cd string to a lowercase
 * "family face" name. getFontName and getCdStringFont then look up that table in opposite
 * directions, so buildFonts must have run first; until then both return an empty string.
 * getPaletteColors gives the light and dark end colors of a named palette.
 */
using System.Collections;
using System.Drawing;
using System;
using System.IO;

namespace MapInXL.vo {
    public class Param {

        public static Hashtable fonts = null;
        public static string[] fontSizes = { "8", "9", "10", "11", "12", "14", "16", "18", "20", "22", "24", "26", "28", "36", "48", "72" };

        /// <summary>
        /// Shape symbols are numbered from 0 upward, while the text and image kinds use negative
        /// values.
        /// </summary>
        public enum SymbolType { DISK_IMAGE = -3, TEXT = -2, CUSTOM_IMAGE = -1, CIRCLE = 0, H_ELLIPSE = 1, V_ELLIPSE = 2, SQUARE = 3, H_RECTANGLE = 4, V_RECTANGLE = 5, TRIANGLE_UP = 6, TRIANGLE_DOWN = 7, STAR5 = 8, STAR6 = 9, MAN = 10, WOMAN = 11, HOUSE = 12, CROSS = 13, LONG_CROSS = 14, DIAG_CROSS = 15, CLOCK = 16, FLASH = 17 };
        public enum Palette { NULL = 0, GREY = 1, RED = 2, ORANGE = 3, GREEN = 4, BLUE = 5, REDGREEN = 6, BLUERED = 7, AUTUMN = 8, SPRING = 9, CUSTOM = 10, MULTICOLOR = 11 };
        public enum Borders { NONE, WIDTHAUTO, WIDTH1, WIDTH2, OTHER };

        /// <summary>
        /// Numbering starts at 20, so FROMTO is 21, BETWEEN 22 and INSET 23.
        /// </summary>
        public enum CaptionText { HOOK = 20, FROMTO, BETWEEN, INSET };

        /// <summary>
        /// This function returns the two main colors of a palette
        /// </summary>
        /// <param name="palType">The palette chosen</param>
        /// <param name="firstColor">Light color of the palette</param>
        /// <param name="lastColor">Darker color of the palette</param>
        public static void getPaletteColors(Palette palType, out Color firstColor, out Color lastColor)
        {
            // NULL, CUSTOM, MULTICOLOR and any other value have no case below, so both colors stay
            // white.
            firstColor = Color.White;
            lastColor = Color.White;
            switch (palType)
            {
                case Palette.GREY:
                    firstColor = Color.FromArgb(229, 229, 229);
                    lastColor = Color.FromArgb(0, 0, 0);
                    break;
                case Palette.RED:
                    firstColor = Color.FromArgb(255, 239, 239);
                    lastColor = Color.FromArgb(50, 0, 0);
                    break;
                case Palette.ORANGE:
                    firstColor = Color.FromArgb(255, 247, 239);
                    lastColor = Color.FromArgb(50, 25, 0);
                    break;
                case Palette.GREEN:
                    firstColor = Color.FromArgb(239, 255, 239);
                    lastColor = Color.FromArgb(0, 50, 0);
                    break;
                case Palette.BLUE:
                    firstColor = Color.FromArgb(239, 239, 255);
                    lastColor = Color.FromArgb(0, 0, 50);
                    break;
                case Palette.REDGREEN:
                    firstColor = Color.FromArgb(152, 0, 0);
                    lastColor = Color.FromArgb(0, 152, 0);
                    break;
                case Palette.BLUERED:
                    firstColor = Color.FromArgb(0, 0, 152);
                    lastColor = Color.FromArgb(152, 0, 0);
                    break;
                case Palette.AUTUMN:
                    firstColor = Color.FromArgb(255, 238, 153);
                    lastColor = Color.FromArgb(204, 0, 0);
                    break;
                case Palette.SPRING:
                    firstColor = Color.FromArgb(255, 255, 153);
                    lastColor = Color.FromArgb(0, 102, 32);
                    break;
            }
        }

        /// <summary>
        /// Build the linked hash table containing conformaty between fonts in Excel easy to use by user, 
        /// and fonts in CdAX like in aldaza.fonts
        /// </summary>
        /// <returns></returns>
        public static bool buildFonts() {
            bool error = false;
            string path = "";
            string line = "";
            string fontFamily = "";
            string fontFace = "";
            string cdStr = "";
            string fontKey = "";

            // The table is replaced on every call, so a failed rebuild leaves a partial or empty
            // table rather than the old one.
            fonts = new Hashtable();

            // Drops the last 8 characters of symbolURI and appends the font file name. This runs
            // outside the try, so a symbolURI shorter than 8 characters throws here instead of
            // giving a false result.
            path = com.aldaza.cdax.CdAX.symbolURI.Substring(0, com.aldaza.cdax.CdAX.symbolURI.Length - 8);
            path += "aldaza.fonts";

            try
            {
                TextReader reader = File.OpenText(path);
                line = reader.ReadLine();

                while (line != null)
                {
                    // Contains is case-sensitive, so "  F:" (family) and "  f:" (face) are told
                    // apart. Substring(4) keeps everything after the first four characters, so "
                    // F:Arial" gives "arial".
                    if (line.Contains("  F:"))
                    {
                        fontFamily = line.Substring(4).ToLower();
                    }
                    if (line.Contains("  f:"))
                    {
                        fontFace = line.Substring(4).ToLower();
                    }
                    if (line.Contains("  s:"))
                    {
                        cdStr = line.Substring(4);
                    }

                    // An entry is made only once all three fields have been seen, in any order.
                    // For example, family "arial", face "bold" and cd string X give the entry X ->
                    // "arial bold". The fields are then cleared for the next entry.
                    if (fontFamily.Length > 0 && fontFace.Length > 0 && cdStr.Length > 0) {
                        fontKey = fontFamily + " " + fontFace;                       
                        // A cd string or font name seen before is skipped, so the first occurrence
                        // wins and each value maps back to one key.
                        if (!fonts.Contains(cdStr) && !fonts.ContainsValue(fontKey)) {
                            fonts.Add(cdStr, fontKey);
                        }
                                                                       
                        fontFamily = "";
                        fontFace = "";
                        cdStr = "";
                    }

                    line = reader.ReadLine();
                }
                reader.Close();
            }
            catch (System.Exception)
            {
                error = true;
            }
            // Returns false if reading failed or if no complete entry was found.
            if (!error) {
                error = (fonts.Count == 0);
            }
            return !error;
        }

        /// <summary>
        /// Return the font name in the table corresponding to the given cd string
        /// </summary>
        /// <param name="cdStr">The cd string</param>
        /// <returns>real font name</returns>
        public static string getFontName(String cdStr)
        {
            string fontNameString = "";

            // If buildFonts has never run, the result is an empty string.
            if (fonts != null)
            {
                if (fonts.ContainsKey(cdStr))
                {
                    fontNameString = (string)fonts[cdStr];
                }
                else
                {
                    // Unknown cd strings fall back to this key. If the key is absent, the
                    // Hashtable indexer returns null, so the result is null rather than "".
                    fontNameString = (string)fonts["family:Arial-face:Regular"];
                }
            }
            return fontNameString;
        }

        /// <summary>
        /// Return the cd string corresponding to the given font name 
        /// </summary>
        /// <param name="fontName">the font name</param>
        /// <returns>cd string</returns>
        public static string getCdStringFont(string fontName)
        {
            string cdStr = "";
            // Values are stored in lowercase as "family face", so fontName must match that form
            // exactly. This is a linear scan, and buildFonts keeps values unique, so the first
            // match is the only one.
            if (fonts != null && fonts.ContainsValue(fontName))
            {
                foreach (DictionaryEntry de in fonts)
                {
                    if ((string) de.Value == fontName)
                    {
                        cdStr = (string) de.Key;
                        break;
                    }
                }
            }

            return cdStr;
        }
    }
}
