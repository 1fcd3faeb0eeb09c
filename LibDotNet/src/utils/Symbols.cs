/*
 * Lists the files in a symbol directory, and scales images to fit a given size while keeping their
 * shape. If drawing the scaled copy throws, ResizeImage shows a message box and returns the
 * resource error image, scaled the same way.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using LibDotNet.Properties;
namespace com.aldaza.utils
{
    class Symbols
    {

        public static string[] GetListSymbols(string symbolsURI)
        {

            // Returns full paths of the files directly in that directory, unfiltered and without
            // subdirectories; a missing directory throws.
            return Directory.GetFiles(symbolsURI);
        }

        /// <summary>
        /// Scales by the smaller of the two ratios, keeping the aspect ratio and fitting inside
        /// size: 200x100 into 50x50 uses 0.25 and gives 50x25, truncated to whole pixels but at
        /// least one.
        /// </summary>
        public static Image ResizeImage(Image imgToResize, Size size)
        {

            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;

            float nPercent = 0;
            float nPercentW = 0;
            float nPercentH = 0;

            nPercentW = ((float)size.Width / (float)sourceWidth);
            nPercentH = ((float)size.Height / (float)sourceHeight);
            if (nPercentH < nPercentW)
                nPercent = nPercentH;
            else
                nPercent = nPercentW;

            int destWidth = Math.Max(1, (int)(sourceWidth * nPercent));
            int destHeight = Math.Max(1, (int)(sourceHeight * nPercent));

            try
            {
                Bitmap b = new Bitmap(destWidth, destHeight);
                System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b);
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(imgToResize, 0, 0, destWidth, destHeight);
                // The Graphics object is disposed here; the returned Bitmap belongs to the caller.
                g.Dispose();
                return b;

            }
            catch (Exception)
            {

                MessageBox.Show("Error while creating symbol", "Error");
                // The error image goes through this same method, so a failure there repeats this
                // path.
                return ResizeImage(Resources.ImageError, size);


            }

        }

    }

}
