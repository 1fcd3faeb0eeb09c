/*
 * Builds color lists. createPalette converts both end colors to hue, lightness and saturation with
 * RgbToHls, steps each value evenly from the first color to the last, and converts every step back
 * with HlsToRgb. createRandomPalette draws each channel at random instead. QqhToRgb is the
 * per-channel helper for HlsToRgb, and ColorHLS only holds three values between the two
 * conversions.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace com.aldaza.utils
{
    public class Colors
    {
        public static List<Color> createPalette(Color firstColor, Color lastColor, int nbColors)
        {
            List<Color> palette = new List<Color>();
            // With nbColors 1, 0 or negative, the result is just firstColor, which also avoids
            // dividing by nbColors - 1.
            if (nbColors > 1)
            {
                double HF;
                double LF;
                double SF;


                RgbToHls(firstColor.R, firstColor.G, firstColor.B, out HF, out LF, out SF);
                ColorHLS hlsF = new ColorHLS(HF, LF, SF);
                double HL;
                double LL;
                double SL;
                double R;
                double G;
                double B;
                RgbToHls(lastColor.R, lastColor.G, lastColor.B, out HL, out LL, out SL);
                ColorHLS hlsL = new ColorHLS(HL, LL, SL);

                double Hm;
                double Lm;
                double Sm;

                for (int i = 0; i < nbColors; i++)
                {

                    // Hue is interpolated as a plain number, without wrapping at 360. With 3
                    // colors, hues 0 to 120 give 0, 60 and 120, while 350 to 10 passes through 180
                    // rather than crossing 0.
                    Hm = hlsF.H + i * (hlsL.H - hlsF.H) / (nbColors - 1);
                    Lm = hlsF.L + i * (hlsL.L - hlsF.L) / (nbColors - 1);
                    Sm = hlsF.S + i * (hlsL.S - hlsF.S) / (nbColors - 1);
                    ColorHLS hlsm = new ColorHLS(Hm, Lm, Sm);
                    Colors.HlsToRgb(hlsm.H, hlsm.L, hlsm.S, out R, out G, out B);
                    // The values are truncated to int; HlsToRgb has already capped each at 255.
                    palette.Add(Color.FromArgb((int)R, (int)G, (int)B));
                }
            }
            else
            {
                palette.Add(firstColor);
            }
            return palette;
        }


        public static List<Color> createRandomPalette(int nbColors)
        {
            List<Color> palette = new List<Color>();
            Random rg = new Random();
            for (int i = 0; i < nbColors; i++)
            {
                // Next(255) returns 0 to 254, so no channel ever reaches 255.
                palette.Add(Color.FromArgb(rg.Next(255), rg.Next(255), rg.Next(255)));
            }
            return palette;
        }



        /**
         * cette fonction transforme une couleur rgb en vecteur hls
         *
         * si les composantes rgb valent R, G et B compris entre 0 et
         * 255 la fonction met dans H la teinte comprise dans l'intervalle
         * [0..360[ et dans L et S les composantes de brillance et de
         * saturation comprises entre 0 et 1
         */
        public static void RgbToHls(double R, double G, double B,
                     out double H, out double L, out double S)
        {

            double max = R;
            if (max < G)
                max = G;
            if (max < B)
                max = B;


            double min = R;
            if (min > G)
                min = G;
            if (min > B)
                min = B;

            // When max equals min (a gray), delta is about 0, and hue and saturation are set to 0
            // to avoid dividing by it.
            double delta = max - min;
            L = (max + min) / 2.0;

            if (Math.Abs(delta) < 0.00001)
            {
                S = 0.0;
                H = 0.0;
            }
            else
            {
                if (L <= 0.5)
                    S = delta / (max + min);
                else
                    S = delta / (2 - max - min);

                double dir = (max - R) / delta;
                double deg = (max - G) / delta;
                double dib = (max - B) / delta;

                // The sector is chosen by the largest channel. For (0,255,0), G is max with dir =
                // 1 and dib = 1, so H = 2 and then 120 degrees. For (255,0,128), H comes out near
                // -30 and is wrapped to about 330.
                if (R == max)
                    H = dib - deg;
                else
                    if (G == max)
                        H = 2.0 + dir - dib;
                    else
                        H = 4.0 + deg - dir;

                H = H * 60.0;
                if (H < 0.0)
                    H = H + 360.0;
            }
        }
        /**
      * cette fonction transforme une couleur en un vecteur rgb
      *
      * Si H est compris dans l'intervalle [0..360[ et L et S
      * dans l'intervalle [0..1] la fonction met dans r,g et b
      * les composantes rouges, vertes et bleues de la couleur
      * avec des valeurs comprises entre 0 et 255
      */
        public static void HlsToRgb(double H, double L, double S,
                      out double R, out double G, out double B)
        {

            double temp1, temp2;
            if (L <= 0.5)
                temp2 = L * (1.0 + S);
            else
                temp2 = L + S - (L * S);


            temp1 = 2.0 * L - temp2;

            // With zero saturation, all three channels take L, capped at 255.
            if (S == 0.0)
            {
                R = Math.Min(L, 255);
                G = Math.Min(L, 255);
                B = Math.Min(L, 255);
            }
            else
            {
                // Red, green and blue read the same curve at hue + 120, hue and hue - 120 degrees.
                R = Math.Min(QqhToRgb(temp1, temp2, H + 120), 255);
                G = Math.Min(QqhToRgb(temp1, temp2, H), 255);
                B = Math.Min(QqhToRgb(temp1, temp2, H - 120),255);
            }
        }


        private static double QqhToRgb(double q1, double q2, double hue)
        {
            // Brings the hue back into range once, which is enough for H + 120 and H - 120 when H
            // is in 0..360.
            if (hue > 360.0)
                hue = hue - 360.0;
            else
                if (hue < 0.0)
                hue = hue + 360.0;

            // A curve in four parts: it rises from q1 to q2 over 0..60, holds q2 up to 180, falls
            // back to q1 over 180..240, and stays at q1 after that. For example, hue 30 gives the
            // midpoint of q1 and q2.
            if (hue < 60.0)
                return q1 + (q2 - q1) * hue / 60.0;
            else
                if (hue < 180.0)
                return q2;
            else
                if (hue < 240.0)
                return q1 + (q2 - q1) * (240.0 - hue) / 60.0;
            else
                return q1;
        }
    }

    class ColorHLS
    {
        public double H;
        public double L;
        public double S;

        public ColorHLS(double h, double l, double s)
        {
            H = h;
            L = l;
            S = s;
        }
    }
}
