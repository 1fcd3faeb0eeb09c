/*
 * A colour swatch control: setting color stores it and repaints, painting fills the inside and
 * outlines it in black, and a click opens a colour dialog seeded with the current colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace com.aldaza.controls
{
    /// <summary>
    /// A small box painted in its colour; a click lets the user pick another one.
    /// </summary>
    public class ColorBox : UserControl
    {
        private Color _color = Color.White;

        public Color color
        {
            get { return _color; }
            set
            {
                _color = value;
                Invalidate();
            }
        }

        public ColorBox()
        {
            this.Size = new Size(26, 26);
            this.Cursor = Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (SolidBrush brush = new SolidBrush(_color))
            {
                e.Graphics.FillRectangle(brush, 2, 2, Width - 4, Height - 4);
            }
            // Width - 5 because DrawRectangle covers width + 1 pixels: at 26 wide the outline runs
            // from x = 2 to 23, the fill's last column.
            e.Graphics.DrawRectangle(Pens.Black, 2, 2, Width - 5, Height - 5);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            ColorDialog dlgColor = new ColorDialog();
            dlgColor.FullOpen = true;
            dlgColor.Color = _color;
            if (dlgColor.ShowDialog() == DialogResult.OK)
            {
                // Goes through the property so the new colour is painted.
                color = dlgColor.Color;
            }
            dlgColor.Dispose();
        }
    }
}
