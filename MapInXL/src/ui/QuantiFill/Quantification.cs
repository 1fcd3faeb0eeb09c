/*
 * A panel of class settings for quantitative filling, built in code. It holds the class count (1
 * to 20), the cut type, the automatic and user thresholds, two read-only factor bars and a
 * variance line. The cut list holds the QuantificationType names, which the dialog parses back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using com.aldaza.controls;
using MapInXL.vo;

namespace MapInXL.ui.QuantiFill
{
    /// <summary>
    /// The classes of a quantitative filling: their number, how the values are cut, the
    /// thresholds (the user's own for a user-defined cut, separated by ";"), and the Jenks and
    /// Tai factors of the cut the engine made.
    /// </summary>
    public class Quantification : UserControl
    {
        public NumericUpDown classesBox;
        public ComboBox typeBox;
        public Label autoThresholdsLabel;
        public TextBox userThresholdsBox;
        public GreenTrackBar jenksBar;
        public GreenTrackBar taiBar;
        public Label varianceLabel;

        public Quantification()
        {
            InitializeComponent();
            foreach (string name in Enum.GetNames(typeof(QuantiFillParam.QuantificationType)))
            {
                typeBox.Items.Add(name);
            }
        }

        /// <summary>
        /// Labels sit 3 pixels below the control on their row so the text lines up with it.
        /// </summary>
        private void label(string text, int top)
        {
            Label l = new Label();
            l.AutoSize = true;
            l.Location = new Point(4, top + 3);
            l.Text = text;
            this.Controls.Add(l);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            label("Classes :", 6);
            this.classesBox = new NumericUpDown();
            this.classesBox.Location = new Point(110, 6);
            this.classesBox.Minimum = 1;
            this.classesBox.Maximum = 20;
            this.classesBox.Name = "classesBox";
            this.classesBox.Size = new Size(60, 20);
            label("Cut :", 32);
            this.typeBox = new ComboBox();
            this.typeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.typeBox.Location = new Point(110, 32);
            this.typeBox.Name = "typeBox";
            this.typeBox.Size = new Size(200, 21);
            label("Thresholds :", 60);
            this.autoThresholdsLabel = new Label();
            this.autoThresholdsLabel.AutoSize = true;
            this.autoThresholdsLabel.Location = new Point(110, 63);
            this.autoThresholdsLabel.Name = "autoThresholdsLabel";
            label("Your thresholds :", 84);
            this.userThresholdsBox = new TextBox();
            this.userThresholdsBox.Location = new Point(110, 84);
            this.userThresholdsBox.Name = "userThresholdsBox";
            this.userThresholdsBox.Size = new Size(200, 20);
            label("Jenks :", 116);
            this.jenksBar = new GreenTrackBar();
            this.jenksBar.Enabled = false;
            this.jenksBar.Location = new Point(110, 110);
            this.jenksBar.Name = "jenksBar";
            label("Tai :", 160);
            this.taiBar = new GreenTrackBar();
            this.taiBar.Enabled = false;
            this.taiBar.Location = new Point(110, 154);
            this.taiBar.Name = "taiBar";
            this.varianceLabel = new Label();
            this.varianceLabel.AutoSize = true;
            this.varianceLabel.Location = new Point(4, 200);
            this.varianceLabel.Name = "varianceLabel";
            this.Controls.Add(this.classesBox);
            this.Controls.Add(this.typeBox);
            this.Controls.Add(this.autoThresholdsLabel);
            this.Controls.Add(this.userThresholdsBox);
            this.Controls.Add(this.jenksBar);
            this.Controls.Add(this.taiBar);
            this.Controls.Add(this.varianceLabel);
            this.Name = "Quantification";
            this.Size = new Size(360, 225);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
