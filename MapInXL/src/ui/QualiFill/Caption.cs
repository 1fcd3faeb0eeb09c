/*
 * Caption settings panel for the map: whether the caption shows, its title, font, size, border and
 * column count. The constructor builds the controls, keeps the parent canvas and fills the font
 * list from Param.fonts. Toggling the show or automatic-size boxes sends a status to the parent
 * canvas. The other inputs have no handlers here and are public fields for outside code to read.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MapInXL.vo;

namespace MapInXL.ui.QualiFill
{
    /// <summary>
    /// Widget to shape the caption
    /// </summary>
    public class Caption : UserControl
    {

        private ParamCanvas mainWindow;

        private IContainer components;
        public CheckBox showCaptionBox;
        private Label captionTitleLabel;
        private Label captionFontLabel;
        private Label captionSizeLabel;
        public TextBox captionTitleText;
        public ComboBox captionFontCombo;
        public CheckBox captionAutoSizeBox;
        public TextBox captionSizeText;
        public CheckBox hasBorder;
        public NumericUpDown columnNumberBox;
        private Label label1;


        /// <summary>
        /// Constructor. This widget has a reference to the main window in order to refresh it (draw again the map) after a modification
        /// </summary>
        /// <param name="parent"></param>
        public Caption(ParamCanvas parent)
        {
            // Runs before mainWindow is set. This works because InitializeComponent sets the show
            // box's starting Checked state before attaching its handler, so no handler fires
            // during construction.
            InitializeComponent();
            mainWindow = parent;
            foreach (System.Collections.DictionaryEntry pair in Param.fonts)
            {
                // Only the dictionary values are listed. The combo is Sorted, so fonts appear
                // alphabetically rather than in dictionary order.
                captionFontCombo.Items.Add((string)pair.Value);
            }
        }

        private void showCaptionBox_CheckedChanged(object sender, EventArgs e)
        {
            //Show or hide the caption
            if (showCaptionBox.Checked)
            {
                // Showing the caption goes through QualiFillMain's own method rather than a status
                // string, so the parent must be a QualiFillMain or this cast throws.
                QualiFillMain qfm = (QualiFillMain)this.mainWindow;
                qfm.showCaptionStatus();
            }
            else
            {
                mainWindow.setStatus("hideCaption");
            }
        }

        private void captionAutoSizeBox_CheckedChanged(object sender, EventArgs e)
        {
            //Caption size : manuel or automatic
            if (captionAutoSizeBox.Checked == true)
            {
                mainWindow.setStatus("autoSize");
            }
            else
            {
                mainWindow.setStatus("userSize");
            }
        }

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
            this.showCaptionBox = new CheckBox();
            this.captionTitleLabel = new Label();
            this.captionTitleText = new TextBox();
            this.captionFontLabel = new Label();
            this.captionFontCombo = new ComboBox();
            this.captionAutoSizeBox = new CheckBox();
            this.captionSizeLabel = new Label();
            this.captionSizeText = new TextBox();
            this.hasBorder = new CheckBox();
            this.columnNumberBox = new NumericUpDown();
            this.label1 = new Label();
            ((ISupportInitialize)(this.columnNumberBox)).BeginInit();
            this.SuspendLayout();
            // 
            // showCaptionBox
            // 
            this.showCaptionBox.AutoSize = true;
            this.showCaptionBox.Checked = true;
            this.showCaptionBox.CheckState = CheckState.Checked;
            this.showCaptionBox.Location = new Point(4, 4);
            this.showCaptionBox.Name = "showCaptionBox";
            this.showCaptionBox.Size = new Size(107, 17);
            this.showCaptionBox.TabIndex = 0;
            this.showCaptionBox.Text = "show the caption";
            this.showCaptionBox.UseVisualStyleBackColor = true;
            this.showCaptionBox.CheckedChanged += new EventHandler(this.showCaptionBox_CheckedChanged);
            // 
            // captionTitleLabel
            // 
            this.captionTitleLabel.AutoSize = true;
            this.captionTitleLabel.Location = new Point(3, 31);
            this.captionTitleLabel.Name = "captionTitleLabel";
            this.captionTitleLabel.Size = new Size(68, 13);
            this.captionTitleLabel.TabIndex = 1;
            this.captionTitleLabel.Text = "Caption title :";
            // 
            // captionTitleText
            // 
            this.captionTitleText.Location = new Point(165, 28);
            this.captionTitleText.Name = "captionTitleText";
            this.captionTitleText.Size = new Size(172, 20);
            this.captionTitleText.TabIndex = 2;
            // 
            // captionFontLabel
            // 
            this.captionFontLabel.AutoSize = true;
            this.captionFontLabel.Location = new Point(3, 54);
            this.captionFontLabel.Name = "captionFontLabel";
            this.captionFontLabel.Size = new Size(34, 13);
            this.captionFontLabel.TabIndex = 3;
            this.captionFontLabel.Text = "Font :";
            // 
            // captionFontCombo
            // 
            this.captionFontCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.captionFontCombo.FormattingEnabled = true;
            this.captionFontCombo.Location = new Point(165, 51);
            this.captionFontCombo.Name = "captionFontCombo";
            this.captionFontCombo.Size = new Size(172, 21);
            this.captionFontCombo.Sorted = true;
            this.captionFontCombo.TabIndex = 4;
            // 
            // captionAutoSizeBox
            // 
            this.captionAutoSizeBox.AutoSize = true;
            this.captionAutoSizeBox.Location = new Point(4, 87);
            this.captionAutoSizeBox.Name = "captionAutoSizeBox";
            this.captionAutoSizeBox.Size = new Size(94, 17);
            this.captionAutoSizeBox.TabIndex = 5;
            this.captionAutoSizeBox.Text = "Automatic size";
            this.captionAutoSizeBox.UseVisualStyleBackColor = true;
            this.captionAutoSizeBox.CheckedChanged += new EventHandler(this.captionAutoSizeBox_CheckedChanged);
            // 
            // captionSizeLabel
            // 
            this.captionSizeLabel.AutoSize = true;
            this.captionSizeLabel.Location = new Point(2, 111);
            this.captionSizeLabel.Name = "captionSizeLabel";
            this.captionSizeLabel.Size = new Size(33, 13);
            this.captionSizeLabel.TabIndex = 6;
            this.captionSizeLabel.Text = "Size :";
            // 
            // captionSizeText
            // 
            this.captionSizeText.Location = new Point(262, 108);
            this.captionSizeText.Name = "captionSizeText";
            this.captionSizeText.Size = new Size(75, 20);
            this.captionSizeText.TabIndex = 7;
            // 
            // hasBorder
            // 
            this.hasBorder.AutoSize = true;
            this.hasBorder.Location = new Point(165, 4);
            this.hasBorder.Name = "hasBorder";
            this.hasBorder.Size = new Size(84, 17);
            this.hasBorder.TabIndex = 17;
            this.hasBorder.Text = "show border";
            this.hasBorder.UseVisualStyleBackColor = true;
            // 
            // columnNumberBox
            // 
            this.columnNumberBox.Location = new Point(286, 131);
            this.columnNumberBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.columnNumberBox.Name = "columnNumberBox";
            this.columnNumberBox.Size = new Size(51, 20);
            this.columnNumberBox.TabIndex = 20;
            this.columnNumberBox.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 133);
            this.label1.Name = "label1";
            this.label1.Size = new Size(86, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Column number :";
            // 
            // Caption
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.columnNumberBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hasBorder);
            this.Controls.Add(this.captionSizeText);
            this.Controls.Add(this.captionSizeLabel);
            this.Controls.Add(this.captionAutoSizeBox);
            this.Controls.Add(this.captionFontCombo);
            this.Controls.Add(this.captionFontLabel);
            this.Controls.Add(this.captionTitleText);
            this.Controls.Add(this.captionTitleLabel);
            this.Controls.Add(this.showCaptionBox);
            this.Name = "Caption";
            this.Size = new Size(340, 169);
            ((ISupportInitialize)(this.columnNumberBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
