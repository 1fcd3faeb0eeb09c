namespace MapInXL.ui.QualiSymb
{
    public partial class Symbols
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
            this.qualitiesGrid = new com.aldaza.controls.QualitiesGrid();
            this.SuspendLayout();
            // 
            // qualitiesGrid
            // 
            this.qualitiesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.qualitiesGrid.Location = new System.Drawing.Point(0, 0);
            this.qualitiesGrid.Name = "qualitiesGrid";
            this.qualitiesGrid.Size = new System.Drawing.Size(326, 235);
            this.qualitiesGrid.TabIndex = 0;
            // 
            // Symbols
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.qualitiesGrid);
            this.Name = "Symbols";
            this.Size = new System.Drawing.Size(326, 235);
            this.ResumeLayout(false);

        }

        #endregion

        public com.aldaza.controls.QualitiesGrid qualitiesGrid;
    }
}
