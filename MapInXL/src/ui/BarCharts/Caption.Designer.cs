namespace MapInXL.ui.BarCharts
{
    partial class Caption
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.showCaptionBox = new System.Windows.Forms.CheckBox();
            this.captionTitleLabel = new System.Windows.Forms.Label();
            this.captionTitleText = new System.Windows.Forms.TextBox();
            this.captionFontLabel = new System.Windows.Forms.Label();
            this.captionFontCombo = new System.Windows.Forms.ComboBox();
            this.captionAutoSizeBox = new System.Windows.Forms.CheckBox();
            this.captionSizeLabel = new System.Windows.Forms.Label();
            this.captionSizeText = new System.Windows.Forms.TextBox();
            this.captionNumberPrecLabel = new System.Windows.Forms.Label();
            this.captionPrecAutoBox = new System.Windows.Forms.CheckBox();
            this.commaLabel = new System.Windows.Forms.Label();
            this.captionPrecBefore = new System.Windows.Forms.NumericUpDown();
            this.captionPrecAfter = new System.Windows.Forms.NumericUpDown();
            this.qualiCaptionTitleText = new System.Windows.Forms.TextBox();
            this.QualiCaption = new System.Windows.Forms.Label();
            this.hasBorder = new System.Windows.Forms.CheckBox();
            this.columnNumberBox = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecAfter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnNumberBox)).BeginInit();
            this.SuspendLayout();
            // 
            // showCaptionBox
            // 
            this.showCaptionBox.AutoSize = true;
            this.showCaptionBox.Location = new System.Drawing.Point(4, 4);
            this.showCaptionBox.Name = "showCaptionBox";
            this.showCaptionBox.Size = new System.Drawing.Size(107, 17);
            this.showCaptionBox.TabIndex = 0;
            this.showCaptionBox.Text = "show the caption";
            this.showCaptionBox.UseVisualStyleBackColor = true;
            this.showCaptionBox.CheckedChanged += new System.EventHandler(this.showCaptionBox_CheckedChanged);
            // 
            // captionTitleLabel
            // 
            this.captionTitleLabel.AutoSize = true;
            this.captionTitleLabel.Location = new System.Drawing.Point(3, 31);
            this.captionTitleLabel.Name = "captionTitleLabel";
            this.captionTitleLabel.Size = new System.Drawing.Size(68, 13);
            this.captionTitleLabel.TabIndex = 1;
            this.captionTitleLabel.Text = "Caption title :";
            // 
            // captionTitleText
            // 
            this.captionTitleText.Location = new System.Drawing.Point(165, 28);
            this.captionTitleText.Name = "captionTitleText";
            this.captionTitleText.Size = new System.Drawing.Size(172, 20);
            this.captionTitleText.TabIndex = 2;
            // 
            // captionFontLabel
            // 
            this.captionFontLabel.AutoSize = true;
            this.captionFontLabel.Location = new System.Drawing.Point(3, 79);
            this.captionFontLabel.Name = "captionFontLabel";
            this.captionFontLabel.Size = new System.Drawing.Size(34, 13);
            this.captionFontLabel.TabIndex = 3;
            this.captionFontLabel.Text = "Font :";
            // 
            // captionFontCombo
            // 
            this.captionFontCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.captionFontCombo.FormattingEnabled = true;
            this.captionFontCombo.Location = new System.Drawing.Point(165, 76);
            this.captionFontCombo.Name = "captionFontCombo";
            this.captionFontCombo.Size = new System.Drawing.Size(172, 21);
            this.captionFontCombo.Sorted = true;
            this.captionFontCombo.TabIndex = 4;
            // 
            // captionAutoSizeBox
            // 
            this.captionAutoSizeBox.AutoSize = true;
            this.captionAutoSizeBox.Location = new System.Drawing.Point(4, 112);
            this.captionAutoSizeBox.Name = "captionAutoSizeBox";
            this.captionAutoSizeBox.Size = new System.Drawing.Size(94, 17);
            this.captionAutoSizeBox.TabIndex = 5;
            this.captionAutoSizeBox.Text = "Automatic size";
            this.captionAutoSizeBox.UseVisualStyleBackColor = true;
            this.captionAutoSizeBox.CheckedChanged += new System.EventHandler(this.captionAutoSizeBox_CheckedChanged);
            // 
            // captionSizeLabel
            // 
            this.captionSizeLabel.AutoSize = true;
            this.captionSizeLabel.Location = new System.Drawing.Point(2, 136);
            this.captionSizeLabel.Name = "captionSizeLabel";
            this.captionSizeLabel.Size = new System.Drawing.Size(33, 13);
            this.captionSizeLabel.TabIndex = 6;
            this.captionSizeLabel.Text = "Size :";
            // 
            // captionSizeText
            // 
            this.captionSizeText.Location = new System.Drawing.Point(262, 133);
            this.captionSizeText.Name = "captionSizeText";
            this.captionSizeText.Size = new System.Drawing.Size(75, 20);
            this.captionSizeText.TabIndex = 7;
            // 
            // captionNumberPrecLabel
            // 
            this.captionNumberPrecLabel.AutoSize = true;
            this.captionNumberPrecLabel.Location = new System.Drawing.Point(2, 185);
            this.captionNumberPrecLabel.Name = "captionNumberPrecLabel";
            this.captionNumberPrecLabel.Size = new System.Drawing.Size(95, 13);
            this.captionNumberPrecLabel.TabIndex = 9;
            this.captionNumberPrecLabel.Text = "Number precision :";
            // 
            // captionPrecAutoBox
            // 
            this.captionPrecAutoBox.AutoSize = true;
            this.captionPrecAutoBox.Location = new System.Drawing.Point(4, 161);
            this.captionPrecAutoBox.Name = "captionPrecAutoBox";
            this.captionPrecAutoBox.Size = new System.Drawing.Size(156, 17);
            this.captionPrecAutoBox.TabIndex = 8;
            this.captionPrecAutoBox.Text = "Automatic number precision";
            this.captionPrecAutoBox.UseVisualStyleBackColor = true;
            this.captionPrecAutoBox.CheckedChanged += new System.EventHandler(this.captionPrecAutoBox_CheckedChanged);
            // 
            // commaLabel
            // 
            this.commaLabel.AutoSize = true;
            this.commaLabel.Location = new System.Drawing.Point(244, 185);
            this.commaLabel.Name = "commaLabel";
            this.commaLabel.Size = new System.Drawing.Size(10, 13);
            this.commaLabel.TabIndex = 12;
            this.commaLabel.Text = ".";
            // 
            // captionPrecBefore
            // 
            this.captionPrecBefore.Location = new System.Drawing.Point(165, 182);
            this.captionPrecBefore.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.captionPrecBefore.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.captionPrecBefore.Name = "captionPrecBefore";
            this.captionPrecBefore.Size = new System.Drawing.Size(73, 20);
            this.captionPrecBefore.TabIndex = 13;
            this.captionPrecBefore.Value = new decimal(new int[] {
            6,
            0,
            0,
            0});
            // 
            // captionPrecAfter
            // 
            this.captionPrecAfter.Location = new System.Drawing.Point(260, 182);
            this.captionPrecAfter.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.captionPrecAfter.Name = "captionPrecAfter";
            this.captionPrecAfter.Size = new System.Drawing.Size(73, 20);
            this.captionPrecAfter.TabIndex = 14;
            this.captionPrecAfter.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // qualiCaptionTitleText
            // 
            this.qualiCaptionTitleText.Location = new System.Drawing.Point(165, 52);
            this.qualiCaptionTitleText.Name = "qualiCaptionTitleText";
            this.qualiCaptionTitleText.Size = new System.Drawing.Size(172, 20);
            this.qualiCaptionTitleText.TabIndex = 16;
            // 
            // QualiCaption
            // 
            this.QualiCaption.AutoSize = true;
            this.QualiCaption.Location = new System.Drawing.Point(3, 55);
            this.QualiCaption.Name = "QualiCaption";
            this.QualiCaption.Size = new System.Drawing.Size(110, 13);
            this.QualiCaption.TabIndex = 15;
            this.QualiCaption.Text = "Qualities caption title :";
            // 
            // hasBorder
            // 
            this.hasBorder.AutoSize = true;
            this.hasBorder.Location = new System.Drawing.Point(165, 4);
            this.hasBorder.Name = "hasBorder";
            this.hasBorder.Size = new System.Drawing.Size(84, 17);
            this.hasBorder.TabIndex = 17;
            this.hasBorder.Text = "show border";
            this.hasBorder.UseVisualStyleBackColor = true;
            // 
            // columnNumberBox
            // 
            this.columnNumberBox.Location = new System.Drawing.Point(282, 211);
            this.columnNumberBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.columnNumberBox.Name = "columnNumberBox";
            this.columnNumberBox.Size = new System.Drawing.Size(51, 20);
            this.columnNumberBox.TabIndex = 20;
            this.columnNumberBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 19;
            this.label1.Text = "Column number :";
            // 
            // Caption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.columnNumberBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hasBorder);
            this.Controls.Add(this.qualiCaptionTitleText);
            this.Controls.Add(this.QualiCaption);
            this.Controls.Add(this.captionPrecAfter);
            this.Controls.Add(this.captionPrecBefore);
            this.Controls.Add(this.commaLabel);
            this.Controls.Add(this.captionNumberPrecLabel);
            this.Controls.Add(this.captionPrecAutoBox);
            this.Controls.Add(this.captionSizeText);
            this.Controls.Add(this.captionSizeLabel);
            this.Controls.Add(this.captionAutoSizeBox);
            this.Controls.Add(this.captionFontCombo);
            this.Controls.Add(this.captionFontLabel);
            this.Controls.Add(this.captionTitleText);
            this.Controls.Add(this.captionTitleLabel);
            this.Controls.Add(this.showCaptionBox);
            this.Name = "Caption";
            this.Size = new System.Drawing.Size(340, 241);
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecAfter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnNumberBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckBox showCaptionBox;
        private System.Windows.Forms.Label captionTitleLabel;
        private System.Windows.Forms.Label captionFontLabel;
        private System.Windows.Forms.Label captionSizeLabel;
        public System.Windows.Forms.TextBox captionTitleText;
        public System.Windows.Forms.ComboBox captionFontCombo;
        public System.Windows.Forms.CheckBox captionAutoSizeBox;
        public System.Windows.Forms.TextBox captionSizeText;
        private System.Windows.Forms.Label captionNumberPrecLabel;
        public System.Windows.Forms.CheckBox captionPrecAutoBox;
        private System.Windows.Forms.Label commaLabel;
        public System.Windows.Forms.NumericUpDown captionPrecBefore;
        public System.Windows.Forms.NumericUpDown captionPrecAfter;
        public System.Windows.Forms.TextBox qualiCaptionTitleText;
        private System.Windows.Forms.Label QualiCaption;
        public System.Windows.Forms.CheckBox hasBorder;
        public System.Windows.Forms.NumericUpDown columnNumberBox;
        private System.Windows.Forms.Label label1;
    }
}
