/*
 * Panel with two ColorBox controls for picking the colour of positive and of negative symbols. The
 * panel keeps no colour of its own: positiveColor and negativeColor read and write each box's
 * color directly, so outside code and the boxes always see the same value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInXL.ui.QuantiSymb
{
    public class SymbColors : UserControl
    {
        private IContainer components;
        private Label label1;
        private Label label2;
        private com.aldaza.controls.ColorBox positiveCustomBox;
        private com.aldaza.controls.ColorBox negativeCustomBox;

        public Color positiveColor { get { return positiveCustomBox.color; } set { positiveCustomBox.color = value; } }
        public Color negativeColor { get { return negativeCustomBox.color; } set { negativeCustomBox.color = value; } }

        #region Constructor
        public SymbColors()
        {
            InitializeComponent();
        }
        #endregion

        #region Form events
        private void positiveColorBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            positiveCustomBox.color = positiveColor;
        }

        private void negativeColorBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            negativeCustomBox.color = negativeColor;
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both boxes are set to Color.White here, so the two properties return white until a
        /// caller or the user picks another colour.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.label2 = new Label();
            this.positiveCustomBox = new com.aldaza.controls.ColorBox();
            this.negativeCustomBox = new com.aldaza.controls.ColorBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(14, 18);
            this.label1.Name = "label1";
            this.label1.Size = new Size(76, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Positive color :";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(14, 45);
            this.label2.Name = "label2";
            this.label2.Size = new Size(82, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Negative color :";
            // 
            // positiveCustomBox
            // 
            this.positiveCustomBox.color = Color.White;
            this.positiveCustomBox.Location = new Point(138, 13);
            this.positiveCustomBox.Margin = new Padding(0);
            this.positiveCustomBox.Name = "positiveCustomBox";
            this.positiveCustomBox.Size = new Size(26, 26);
            this.positiveCustomBox.TabIndex = 4;
            // 
            // negativeCustomBox
            // 
            this.negativeCustomBox.color = Color.White;
            this.negativeCustomBox.Location = new Point(138, 40);
            this.negativeCustomBox.Margin = new Padding(0);
            this.negativeCustomBox.Name = "negativeCustomBox";
            this.negativeCustomBox.Size = new Size(26, 26);
            this.negativeCustomBox.TabIndex = 5;
            // 
            // SymbColors
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.negativeCustomBox);
            this.Controls.Add(this.positiveCustomBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Name = "SymbColors";
            this.Size = new Size(181, 80);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
