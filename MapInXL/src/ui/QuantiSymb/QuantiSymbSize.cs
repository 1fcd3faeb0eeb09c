/*
 * Small panel with an automatic-size check box and two public text boxes for a size and a value.
 * Checking automatic size disables both text boxes, and unchecking enables them again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MapInXL.ui.QuantiSymb
{
    public class QuantiSymbSize : UserControl
    {
        private IContainer components;
        private Label label1;
        public CheckBox autoSizeBox;
        public TextBox sizeBox;
        private Label label2;
        public TextBox valueBox;

        public QuantiSymbSize()
        {
            InitializeComponent();

        }

        #region Form events
        private void cbAutoSize_CheckedChanged(object sender, EventArgs e)
        {
            // Both boxes start enabled because the check box starts unchecked and this handler
            // runs only on a change of state.
            if (autoSizeBox.Checked)
            {
                sizeBox.Enabled = false;
                valueBox.Enabled = false;
            }
            else
            {
                sizeBox.Enabled = true;
                valueBox.Enabled = true;
            }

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

        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.autoSizeBox = new CheckBox();
            this.sizeBox = new TextBox();
            this.label2 = new Label();
            this.valueBox = new TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 59);
            this.label1.Name = "label1";
            this.label1.Size = new Size(36, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Size : ";
            // 
            // autoSizeBox
            // 
            this.autoSizeBox.AutoSize = true;
            this.autoSizeBox.Location = new Point(4, 16);
            this.autoSizeBox.Name = "autoSizeBox";
            this.autoSizeBox.Size = new Size(94, 17);
            this.autoSizeBox.TabIndex = 3;
            this.autoSizeBox.Text = "Automatic size";
            this.autoSizeBox.UseVisualStyleBackColor = true;
            this.autoSizeBox.CheckedChanged += new EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // sizeBox
            // 
            this.sizeBox.Location = new Point(76, 52);
            this.sizeBox.Name = "sizeBox";
            this.sizeBox.Size = new Size(90, 20);
            this.sizeBox.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(4, 83);
            this.label2.Name = "label2";
            this.label2.Size = new Size(40, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Value :";
            // 
            // valueBox
            // 
            this.valueBox.Location = new Point(76, 76);
            this.valueBox.Name = "valueBox";
            this.valueBox.Size = new Size(90, 20);
            this.valueBox.TabIndex = 9;
            // 
            // QuantiSymbSize
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.valueBox);
            this.Controls.Add(this.sizeBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.autoSizeBox);
            this.Name = "SectorsSize";
            this.Size = new Size(169, 150);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
