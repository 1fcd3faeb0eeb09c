/*
 * A panel for the bar-chart settings: a check box for automatic size and three text boxes for
 * height, width and value. The boxes stay raw text for the dialog to parse. Ticking the check box
 * greys out all three boxes through its CheckedChanged handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MapInXL.ui.BarCharts
{
    /// <summary>
    /// The size of the bars: automatic, or a height and width for a value. The boxes are raw
    /// text, parsed by the dialog.
    /// </summary>
    public class BarChartsSize : UserControl
    {
        public CheckBox cbAutoSize;
        public TextBox heightBox;
        public TextBox widthBox;
        public TextBox valueBox;
        private Label heightLabel;
        private Label widthLabel;
        private Label valueLabel;

        public BarChartsSize()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Automatic size disables the three boxes.
        /// </summary>
        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            // One flag drives all three boxes, so they are always enabled or disabled together.
            heightBox.Enabled = !cbAutoSize.Checked;
            widthBox.Enabled = !cbAutoSize.Checked;
            valueBox.Enabled = !cbAutoSize.Checked;
        }

        private void InitializeComponent()
        {
            this.cbAutoSize = new CheckBox();
            this.heightBox = new TextBox();
            this.widthBox = new TextBox();
            this.valueBox = new TextBox();
            this.heightLabel = new Label();
            this.widthLabel = new Label();
            this.valueLabel = new Label();
            this.SuspendLayout();
            this.cbAutoSize.AutoSize = true;
            this.cbAutoSize.Location = new Point(4, 16);
            this.cbAutoSize.Name = "cbAutoSize";
            this.cbAutoSize.Text = "Automatic size";
            this.cbAutoSize.CheckedChanged += new EventHandler(this.cbAutoSize_CheckedChanged);
            this.heightLabel.AutoSize = true;
            this.heightLabel.Location = new Point(4, 55);
            this.heightLabel.Text = "Height :";
            this.heightBox.Location = new Point(76, 52);
            this.heightBox.Name = "heightBox";
            this.heightBox.Size = new Size(90, 20);
            this.widthLabel.AutoSize = true;
            this.widthLabel.Location = new Point(4, 81);
            this.widthLabel.Text = "Width :";
            this.widthBox.Location = new Point(76, 78);
            this.widthBox.Name = "widthBox";
            this.widthBox.Size = new Size(90, 20);
            this.valueLabel.AutoSize = true;
            this.valueLabel.Location = new Point(4, 107);
            this.valueLabel.Text = "Value :";
            this.valueBox.Location = new Point(76, 104);
            this.valueBox.Name = "valueBox";
            this.valueBox.Size = new Size(90, 20);
            this.Controls.Add(this.cbAutoSize);
            this.Controls.Add(this.heightLabel);
            this.Controls.Add(this.heightBox);
            this.Controls.Add(this.widthLabel);
            this.Controls.Add(this.widthBox);
            this.Controls.Add(this.valueLabel);
            this.Controls.Add(this.valueBox);
            this.Name = "BarChartsSize";
            this.Size = new Size(200, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
