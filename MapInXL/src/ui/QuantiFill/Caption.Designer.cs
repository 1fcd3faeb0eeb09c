namespace MapInXL.ui.QuantiFill
{
    public partial class Caption
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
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
            this.captionPresentationLabel = new System.Windows.Forms.GroupBox();
            this.captionInsetRadio = new System.Windows.Forms.RadioButton();
            this.captionBetweenRadio = new System.Windows.Forms.RadioButton();
            this.captionFromToRadio = new System.Windows.Forms.RadioButton();
            this.captionHookRadio = new System.Windows.Forms.RadioButton();
            this.hasBorder = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.columnNumberBox = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecBefore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecAfter)).BeginInit();
            this.captionPresentationLabel.SuspendLayout();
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
            this.captionFontLabel.Location = new System.Drawing.Point(3, 54);
            this.captionFontLabel.Name = "captionFontLabel";
            this.captionFontLabel.Size = new System.Drawing.Size(34, 13);
            this.captionFontLabel.TabIndex = 3;
            this.captionFontLabel.Text = "Font :";
            // 
            // captionFontCombo
            // 
            this.captionFontCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.captionFontCombo.FormattingEnabled = true;
            this.captionFontCombo.Location = new System.Drawing.Point(165, 51);
            this.captionFontCombo.Name = "captionFontCombo";
            this.captionFontCombo.Size = new System.Drawing.Size(172, 21);
            this.captionFontCombo.Sorted = true;
            this.captionFontCombo.TabIndex = 4;
            // 
            // captionAutoSizeBox
            // 
            this.captionAutoSizeBox.AutoSize = true;
            this.captionAutoSizeBox.Location = new System.Drawing.Point(4, 87);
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
            this.captionSizeLabel.Location = new System.Drawing.Point(2, 111);
            this.captionSizeLabel.Name = "captionSizeLabel";
            this.captionSizeLabel.Size = new System.Drawing.Size(33, 13);
            this.captionSizeLabel.TabIndex = 6;
            this.captionSizeLabel.Text = "Size :";
            // 
            // captionSizeText
            // 
            this.captionSizeText.Location = new System.Drawing.Point(262, 108);
            this.captionSizeText.Name = "captionSizeText";
            this.captionSizeText.Size = new System.Drawing.Size(75, 20);
            this.captionSizeText.TabIndex = 7;
            // 
            // captionNumberPrecLabel
            // 
            this.captionNumberPrecLabel.AutoSize = true;
            this.captionNumberPrecLabel.Location = new System.Drawing.Point(2, 160);
            this.captionNumberPrecLabel.Name = "captionNumberPrecLabel";
            this.captionNumberPrecLabel.Size = new System.Drawing.Size(95, 13);
            this.captionNumberPrecLabel.TabIndex = 9;
            this.captionNumberPrecLabel.Text = "Number precision :";
            // 
            // captionPrecAutoBox
            // 
            this.captionPrecAutoBox.AutoSize = true;
            this.captionPrecAutoBox.Location = new System.Drawing.Point(4, 136);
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
            this.commaLabel.Location = new System.Drawing.Point(244, 160);
            this.commaLabel.Name = "commaLabel";
            this.commaLabel.Size = new System.Drawing.Size(10, 13);
            this.commaLabel.TabIndex = 12;
            this.commaLabel.Text = ".";
            // 
            // captionPrecBefore
            // 
            this.captionPrecBefore.Location = new System.Drawing.Point(165, 157);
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
            this.captionPrecAfter.Location = new System.Drawing.Point(262, 156);
            this.captionPrecAfter.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.captionPrecAfter.Name = "captionPrecAfter";
            this.captionPrecAfter.Size = new System.Drawing.Size(75, 20);
            this.captionPrecAfter.TabIndex = 14;
            this.captionPrecAfter.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // captionPresentationLabel
            // 
            this.captionPresentationLabel.Controls.Add(this.captionInsetRadio);
            this.captionPresentationLabel.Controls.Add(this.captionBetweenRadio);
            this.captionPresentationLabel.Controls.Add(this.captionFromToRadio);
            this.captionPresentationLabel.Controls.Add(this.captionHookRadio);
            this.captionPresentationLabel.Location = new System.Drawing.Point(4, 189);
            this.captionPresentationLabel.Name = "captionPresentationLabel";
            this.captionPresentationLabel.Size = new System.Drawing.Size(105, 113);
            this.captionPresentationLabel.TabIndex = 15;
            this.captionPresentationLabel.TabStop = false;
            this.captionPresentationLabel.Text = "Texts";
            // 
            // captionInsetRadio
            // 
            this.captionInsetRadio.AutoSize = true;
            this.captionInsetRadio.Location = new System.Drawing.Point(7, 89);
            this.captionInsetRadio.Name = "captionInsetRadio";
            this.captionInsetRadio.Size = new System.Drawing.Size(47, 17);
            this.captionInsetRadio.TabIndex = 3;
            this.captionInsetRadio.TabStop = true;
            this.captionInsetRadio.Text = "inset";
            this.captionInsetRadio.UseVisualStyleBackColor = true;
            // 
            // captionBetweenRadio
            // 
            this.captionBetweenRadio.AutoSize = true;
            this.captionBetweenRadio.Location = new System.Drawing.Point(7, 66);
            this.captionBetweenRadio.Name = "captionBetweenRadio";
            this.captionBetweenRadio.Size = new System.Drawing.Size(56, 17);
            this.captionBetweenRadio.TabIndex = 2;
            this.captionBetweenRadio.TabStop = true;
            this.captionBetweenRadio.Text = "x1 - x2";
            this.captionBetweenRadio.UseVisualStyleBackColor = true;
            // 
            // captionFromToRadio
            // 
            this.captionFromToRadio.AutoSize = true;
            this.captionFromToRadio.Location = new System.Drawing.Point(7, 43);
            this.captionFromToRadio.Name = "captionFromToRadio";
            this.captionFromToRadio.Size = new System.Drawing.Size(85, 17);
            this.captionFromToRadio.TabIndex = 1;
            this.captionFromToRadio.TabStop = true;
            this.captionFromToRadio.Text = "from x1 to x2";
            this.captionFromToRadio.UseVisualStyleBackColor = true;
            // 
            // captionHookRadio
            // 
            this.captionHookRadio.AutoSize = true;
            this.captionHookRadio.Location = new System.Drawing.Point(7, 20);
            this.captionHookRadio.Name = "captionHookRadio";
            this.captionHookRadio.Size = new System.Drawing.Size(68, 17);
            this.captionHookRadio.TabIndex = 0;
            this.captionHookRadio.TabStop = true;
            this.captionHookRadio.Text = "[ x1 ; x2 ]";
            this.captionHookRadio.UseVisualStyleBackColor = true;
            // 
            // hasBorder
            // 
            this.hasBorder.AutoSize = true;
            this.hasBorder.Location = new System.Drawing.Point(165, 4);
            this.hasBorder.Name = "hasBorder";
            this.hasBorder.Size = new System.Drawing.Size(84, 17);
            this.hasBorder.TabIndex = 16;
            this.hasBorder.Text = "show border";
            this.hasBorder.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(162, 209);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 13);
            this.label1.TabIndex = 17;
            this.label1.Text = "Column number :";
            // 
            // columnNumberBox
            // 
            this.columnNumberBox.Location = new System.Drawing.Point(286, 207);
            this.columnNumberBox.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.columnNumberBox.Name = "columnNumberBox";
            this.columnNumberBox.Size = new System.Drawing.Size(51, 20);
            this.columnNumberBox.TabIndex = 18;
            this.columnNumberBox.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Caption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.columnNumberBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.hasBorder);
            this.Controls.Add(this.captionPresentationLabel);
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
            this.Size = new System.Drawing.Size(340, 305);
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecBefore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.captionPrecAfter)).EndInit();
            this.captionPresentationLabel.ResumeLayout(false);
            this.captionPresentationLabel.PerformLayout();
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
        public System.Windows.Forms.RadioButton captionInsetRadio;
        public System.Windows.Forms.RadioButton captionBetweenRadio;
        public System.Windows.Forms.RadioButton captionFromToRadio;
        public System.Windows.Forms.RadioButton captionHookRadio;
        public System.Windows.Forms.GroupBox captionPresentationLabel;
        public System.Windows.Forms.CheckBox hasBorder;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.NumericUpDown columnNumberBox;
    }
}
