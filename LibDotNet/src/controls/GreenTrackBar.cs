/*
 * A WinForms control that paints a horizontal red-yellow-green gradient strip with a black marker
 * and a numeric label placed at Value, read as a percentage of the control's width. All drawing
 * happens in WndProc when the erase-background message arrives: the picture is built in an
 * off-screen bitmap and then copied onto the device context that the message supplies. Setting
 * Value clamps it to the bounds and calls Refresh to repaint. The inverse flag swaps the
 * gradient's ends and moves its yellow point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.utils;

namespace com.aldaza.controls
{
    public class GreenTrackBar : UserControl
    {
        private IContainer components;
        private ToolTip toolTip;
        /// <summary>
        /// Drawing always divides value by 100, whatever minimum and maximum hold.
        /// </summary>
        private double value = 50, minimum, maximum = 100;
        bool _inverse;
        public bool inverse
        {
            set { _inverse = value; }
        }

        public GreenTrackBar()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            components = new Container();
            toolTip = new ToolTip(components);
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.Margin = new Padding(0);
            this.Name = "GreenTrackBar";
            this.Size = new Size(241, 40);
            this.Load += new EventHandler(this.TRACK_Load);
            this.ResumeLayout(false);
        }

        private void TRACK_Load(object sender, EventArgs e)
        {
            // Falls back to a 0..100 range with value 50 only when both bounds are zero.
            if (minimum == 0 && maximum == 0)
            {
                value = 50; minimum = 0; maximum = 100;
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x14) // WM_ERASEBKGND
            {
                Bitmap b = new Bitmap(this.Width, this.Height);
                Graphics g = Graphics.FromImage(b);

                // overpaint the entire background
                SolidBrush sb = new SolidBrush(this.BackColor);
                g.FillRectangle(sb, 0, 0, this.Width, this.Height);
                sb.Dispose();

                // draw the gradient bar in a vertical centre
                Rectangle cr = ClientRectangle;
                int barY = cr.Height / 2;

                // create the first half
                Color gStart = Color.Red;
                Color gEnd = Color.Green;
                // gFactor is the share of the width given to the first half. For a width of 240,
                // (int)(240 * .7) = 168 colours run to yellow, and the remaining 72 run to gEnd.
                double gFactor = .7;
                if (_inverse)
                {
                    gStart = Color.Green;
                    gEnd = Color.Red;
                    gFactor = .3;
                }
                List<Color> gradient = new List<Color>();

                gradient = Colors.createPalette(gStart, Color.Yellow, (int)(this.ClientRectangle.Width * gFactor));

                // create and append the second half
                cr = ClientRectangle;
                // When half the width (integer division) is odd, the second half gets one extra
                // colour.
                if (((cr.Width / 2) % 2) == 1)
                {
                    gradient.AddRange(Colors.createPalette(Color.Yellow, gEnd, (int)(this.ClientRectangle.Width * (1 - gFactor)) + 1));
                }
                else
                {
                    gradient.AddRange(Colors.createPalette(Color.Yellow, gEnd, (int)(this.ClientRectangle.Width * (1 - gFactor))));
                }

                // Each palette entry becomes one 1-pixel column, 4 pixels tall and ending at the
                // vertical centre.
                for (int segment = 0; segment < gradient.Count; segment++)
                {
                    Pen pen = new Pen(gradient[segment]);
                    g.DrawLine(pen, new Point(segment, barY - 4), new Point(segment, barY));
                    pen.Dispose();
                }
                int midPos;
                cr = ClientRectangle;
                midPos = (int)(cr.Width * (value / 100));
                // Above 90, the label is pinned 32 pixels from the right edge so it stays visible.
                // The label shows value/100, so 75 prints as 0.75.
                if (value > 90)
                {
                    midPos = ClientRectangle.Width - 32;
                }
                Font font = new Font("Arial", 8);
                g.DrawString((value / 100).ToString(), font, Brushes.Black, new PointF(midPos - 2, barY - 20));
                font.Dispose();

                // draw the midline
                if (value == 100)
                {
                    midPos = ClientRectangle.Width - 1;
                }
                else
                {
                    midPos = (int)(this.ClientRectangle.Width * (value / 100));
                }
                g.DrawLine(Pens.Black, new Point(midPos, barY - 6), new Point(midPos, barY + 3));

                g.Dispose();

                // Copy the buffer onto the control
                g = Graphics.FromHdc(m.WParam);
                g.DrawImage(b, 0, 0);
                g.Dispose();
                b.Dispose();
            }
            else
            {
                base.WndProc(ref m);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public double Value
        {
            get
            {
                return value;
            }
            set
            {
                // Clamps into the bounds in either order: with 0..100, 150 becomes 100 and -5
                // becomes 0.
                if (minimum > maximum) { this.value = Math.Max(Math.Min(value, minimum), maximum); }
                else { this.value = Math.Max(Math.Min(value, maximum), minimum); }
                Refresh();
            }
        }
    }
}
