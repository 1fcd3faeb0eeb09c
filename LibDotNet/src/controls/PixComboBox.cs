/*
 * Draws combo box items itself, putting an image from the assigned ImageList at the left of each
 * item and its text after it. Items are cast to PixComboBoxItem, whose ImageIndex chooses the
 * image and whose text is drawn. An index of -1, on either the item or the event, leads to
 * text-only drawing. The imageList property must be set before the control paints, because
 * OnDrawItem reads its ImageSize for every item.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace com.aldaza.controls
{
    public class PixComboBox : ComboBox
    {
        private ImageList _imageList;

        public ImageList imageList
        {
            get { return _imageList; }
            set { _imageList = value; }
        }

        public PixComboBox()
            : base()
        {
            // With OwnerDrawFixed, Windows Forms calls OnDrawItem for each visible item and for
            // the edit portion, all at one fixed item height.
            this.DrawMode = DrawMode.OwnerDrawFixed;
        }

        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            ea.DrawBackground();
            ea.DrawFocusRectangle();

            PixComboBoxItem item;
            Size imageSize = _imageList.ImageSize;
            Rectangle bounds = ea.Bounds;
            SolidBrush brush = new SolidBrush(ea.ForeColor);

            try
            {
                item = (PixComboBoxItem)Items[ea.Index];
                // When there is an image, the text starts after the image width plus 5 pixels, so
                // a 16-pixel-wide image puts the text at Left + 21.
                if (item.ImageIndex != -1)
                {
                    _imageList.Draw(ea.Graphics, bounds.Left, bounds.Top, item.ImageIndex);
                    ea.Graphics.DrawString(item.text, ea.Font, brush, bounds.Left + imageSize.Width + 5, bounds.Top);
                }
                else
                {
                    ea.Graphics.DrawString(item.text, ea.Font, brush, bounds.Left, bounds.Top);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // An out-of-range index lands here, for example ea.Index of -1 when nothing is
                // selected; the control's own Text is then drawn instead of an item.
                if (ea.Index != -1)
                    ea.Graphics.DrawString(Items[ea.Index].ToString(), ea.Font, brush, bounds.Left, bounds.Top);
                else
                    ea.Graphics.DrawString(this.Text, ea.Font, brush, bounds.Left, bounds.Top);
            }
            brush.Dispose();
            // Calling the base method last still raises the DrawItem event for any attached
            // handlers.
            base.OnDrawItem(ea);
        }

       
    }

    /// <summary>
    /// Holds the text and the image index for one PixComboBox entry; ToString returns the text, so
    /// the fallback drawing path and ordinary list display show the same string.
    /// </summary>
    public class PixComboBoxItem
    {
        private string _text;
        private int _imageIndex;

        public string text
        {
            get { return _text; }
            set { _text = value; }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        /// <summary>
        /// Chains down to text "" and ImageIndex -1, which draws no image.
        /// </summary>
        public PixComboBoxItem():this("")
        {
        }

        public PixComboBoxItem(string text):this(text,-1)
        {
 

        }

        public PixComboBoxItem(string text, int imageIndex)
        {
            _text = text;
            _imageIndex = imageIndex;
        }

        public override string ToString()
        {
            return _text;
        }
    }
}
