namespace MapInXL.ui.PieCharts
{
    public partial class PieChartsSize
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
            this.sizeBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.autoSizeBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.valueBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.angleBox = new System.Windows.Forms.NumericUpDown();
            this.proportionalBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.angleBox)).BeginInit();
            this.SuspendLayout();
            // 
            // sizeBox
            // 
            this.sizeBox.Location = new System.Drawing.Point(94, 71);
            this.sizeBox.Name = "sizeBox";
            this.sizeBox.Size = new System.Drawing.Size(90, 20);
            this.sizeBox.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 74);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(36, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Size : ";
            // 
            // autoSizeBox
            // 
            this.autoSizeBox.AutoSize = true;
            this.autoSizeBox.Location = new System.Drawing.Point(14, 42);
            this.autoSizeBox.Name = "autoSizeBox";
            this.autoSizeBox.Size = new System.Drawing.Size(94, 17);
            this.autoSizeBox.TabIndex = 3;
            this.autoSizeBox.Text = "Automatic size";
            this.autoSizeBox.UseVisualStyleBackColor = true;
            this.autoSizeBox.CheckedChanged += new System.EventHandler(this.cbAutoSize_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Angle :";
            // 
            // valueBox
            // 
            this.valueBox.Location = new System.Drawing.Point(94, 97);
            this.valueBox.Name = "valueBox";
            this.valueBox.Size = new System.Drawing.Size(90, 20);
            this.valueBox.TabIndex = 9;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(43, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Value : ";
            // 
            // angleBox
            // 
            this.angleBox.Location = new System.Drawing.Point(94, 123);
            this.angleBox.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.angleBox.Name = "angleBox";
            this.angleBox.Size = new System.Drawing.Size(90, 20);
            this.angleBox.TabIndex = 10;
            this.angleBox.Value = new decimal(new int[] {
            360,
            0,
            0,
            0});
            // 
            // proportionalBox
            // 
            this.proportionalBox.AutoSize = true;
            this.proportionalBox.Location = new System.Drawing.Point(14, 15);
            this.proportionalBox.Name = "proportionalBox";
            this.proportionalBox.Size = new System.Drawing.Size(82, 17);
            this.proportionalBox.TabIndex = 11;
            this.proportionalBox.Text = "Proportional";
            this.proportionalBox.UseVisualStyleBackColor = true;
            // 
            // PieChartsSize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.proportionalBox);
            this.Controls.Add(this.angleBox);
            this.Controls.Add(this.valueBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.sizeBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.autoSizeBox);
            this.Name = "PieChartsSize";
            this.Size = new System.Drawing.Size(197, 150);
            ((System.ComponentModel.ISupportInitialize)(this.angleBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.TextBox sizeBox;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox autoSizeBox;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox valueBox;
        private System.Windows.Forms.Label label3;
        public System.Windows.Forms.NumericUpDown angleBox;
        private System.Windows.Forms.CheckBox proportionalBox;
    }
}
