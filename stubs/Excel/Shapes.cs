// Stand-in for the pictures of an Excel worksheet (Microsoft.Office.Interop.Excel): each shown
// over the sheet's grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
    public class Shapes : IEnumerable
    {
        private Worksheet _sheet;
        internal List<Shape> items = new List<Shape>();

        internal Shapes(Worksheet sheet)
        {
            _sheet = sheet;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public IEnumerator GetEnumerator()
        {
            return new List<Shape>(items).GetEnumerator();
        }

        /// <summary>
        /// Places the picture of a file on the sheet, in points from the sheet's top-left corner.
        /// </summary>
        public Shape AddPicture(string Filename, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width, float Height)
        {
            // LinkToFile and SaveWithDocument are ignored here, and the file's bytes are always
            // copied. Excel, by contrast, can link the picture to its file. The position and size
            // are also used as whole pixels, not points.
            Shape shape = new Shape(this, File.ReadAllBytes(Filename), Left, Top, Width, Height);
            items.Add(shape);
            _sheet.grid.Controls.Add(shape.view);
            shape.view.BringToFront();
            return shape;
        }

        internal void remove(Shape shape)
        {
            items.Remove(shape);
            _sheet.grid.Controls.Remove(shape.view);
            shape.view.Dispose();
        }
    }

    public class Shape
    {
        private Shapes _shapes;
        internal PictureBox view = new PictureBox();
        internal byte[] picture;

        public string Name = "";

        internal Shape(Shapes shapes, byte[] picture, float left, float top, float width, float height)
        {
            _shapes = shapes;
            this.picture = picture;
            view.Image = Image.FromStream(new MemoryStream(picture));
            view.SizeMode = PictureBoxSizeMode.StretchImage;
            view.BorderStyle = BorderStyle.FixedSingle;
            view.Bounds = new Rectangle((int)left, (int)top, (int)width, (int)height);
        }

        public float Left
        {
            get { return view.Left; }
        }

        public float Top
        {
            get { return view.Top; }
        }

        public float Width
        {
            get { return view.Width; }
        }

        public float Height
        {
            get { return view.Height; }
        }

        public void Delete()
        {
            _shapes.remove(this);
        }
    }
}
