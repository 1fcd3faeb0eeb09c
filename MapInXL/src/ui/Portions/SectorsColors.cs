/*
 * A panel with three colour pickers, each beside its label: first portion, second portion and
 * border. The three colour properties pass straight through to the pickers. The constructor builds
 * each label-and-box row with addBox instead of a designer method.
 */
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.controls;

namespace MapInXL.ui.Portions
{
    /// <summary>
    /// The colours of the two portions and of their border.
    /// </summary>
    public class SectorsColors : UserControl
    {
        private ColorBox data1Box;
        private ColorBox data2Box;
        private ColorBox borderBox;

        public Color data1Color { get { return data1Box.color; } set { data1Box.color = value; } }
        public Color data2Color { get { return data2Box.color; } set { data2Box.color = value; } }
        public Color borderColor { get { return borderBox.color; } set { borderBox.color = value; } }

        public SectorsColors()
        {
            // Rows are 27 pixels apart: a 26-pixel box plus one pixel of gap.
            this.data1Box = addBox("First portion :", 13);
            this.data2Box = addBox("Second portion :", 40);
            this.borderBox = addBox("Border :", 67);
            this.Name = "SectorsColors";
            this.Size = new Size(181, 100);
        }

        private ColorBox addBox(string text, int top)
        {
            Label label = new Label();
            label.AutoSize = true;
            // The label sits 5 pixels below its box's top so its text lines up with the middle of
            // the 26-pixel square.
            label.Location = new Point(14, top + 5);
            label.Text = text;
            ColorBox box = new ColorBox();
            box.Location = new Point(138, top);
            box.Margin = new Padding(0);
            box.Size = new Size(26, 26);
            this.Controls.Add(label);
            this.Controls.Add(box);
            return box;
        }
    }
}
