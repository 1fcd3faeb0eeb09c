namespace MapInXL.ui.QuantiSymb
{
    public partial class Borders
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
            this.borderCustomBox = new com.aldaza.controls.ColorBox();
            this.label3 = new System.Windows.Forms.Label();
            this.customWidthPanel = new System.Windows.Forms.Panel();
            this.customWidthBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.autoWidthBox = new System.Windows.Forms.CheckBox();
            this.customWidthPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // borderCustomBox
            // 
            this.borderCustomBox.color = System.Drawing.Color.White;
            this.borderCustomBox.Location = new System.Drawing.Point(201, 9);
            this.borderCustomBox.Margin = new System.Windows.Forms.Padding(0);
            this.borderCustomBox.Name = "borderCustomBox";
            this.borderCustomBox.Size = new System.Drawing.Size(26, 26);
            this.borderCustomBox.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(11, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Border color :";
            // 
            // customWidthPanel
            // 
            this.customWidthPanel.Controls.Add(this.customWidthBox);
            this.customWidthPanel.Controls.Add(this.label1);
            this.customWidthPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.customWidthPanel.Location = new System.Drawing.Point(0, 82);
            this.customWidthPanel.Name = "customWidthPanel";
            this.customWidthPanel.Size = new System.Drawing.Size(238, 50);
            this.customWidthPanel.TabIndex = 18;
            // 
            // customWidthBox
            // 
            this.customWidthBox.Location = new System.Drawing.Point(106, 4);
            this.customWidthBox.Name = "customWidthBox";
            this.customWidthBox.Size = new System.Drawing.Size(121, 20);
            this.customWidthBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Thickness :";
            // 
            // autoWidthBox
            // 
            this.autoWidthBox.AutoSize = true;
            this.autoWidthBox.Checked = true;
            this.autoWidthBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.autoWidthBox.Location = new System.Drawing.Point(14, 50);
            this.autoWidthBox.Name = "autoWidthBox";
            this.autoWidthBox.Size = new System.Drawing.Size(81, 17);
            this.autoWidthBox.TabIndex = 19;
            this.autoWidthBox.Text = "With border";
            this.autoWidthBox.UseVisualStyleBackColor = true;
            this.autoWidthBox.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Borders
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.autoWidthBox);
            this.Controls.Add(this.customWidthPanel);
            this.Controls.Add(this.borderCustomBox);
            this.Controls.Add(this.label3);
            this.Name = "Borders";
            this.Size = new System.Drawing.Size(238, 132);
            this.customWidthPanel.ResumeLayout(false);
            this.customWidthPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public com.aldaza.controls.ColorBox borderCustomBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel customWidthPanel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox customWidthBox;
        private System.Windows.Forms.CheckBox autoWidthBox;
    }
}
