namespace MapInXL.ui
{
	partial class ParamCanvas
	{
		/// <summary>
		/// Désigne la variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		/// <param name="disposing">True si les ressources managées doivent être supprimées ; sinon, False.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Code généré par le Concepteur Windows Form

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParamCanvas));
			this.okBtn = new System.Windows.Forms.Button();
			this.cancelBtn = new System.Windows.Forms.Button();
			this.paramsListBox = new System.Windows.Forms.ListBox();
			this.paramPanel = new System.Windows.Forms.Panel();
			this.applyBtn = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// okBtn
			// 
            this.okBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.okBtn.Location = new System.Drawing.Point(70, 114);
			this.okBtn.Name = "okBtn";
			this.okBtn.Size = new System.Drawing.Size(75, 23);
			this.okBtn.TabIndex = 0;
			this.okBtn.Text = "OK";
			this.okBtn.UseVisualStyleBackColor = true;
			this.okBtn.Click += new System.EventHandler(this.okBtn_Click);
			// 
			// cancelBtn
			// 
            this.cancelBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelBtn.Location = new System.Drawing.Point(151, 114);
			this.cancelBtn.Name = "cancelBtn";
			this.cancelBtn.Size = new System.Drawing.Size(75, 23);
			this.cancelBtn.TabIndex = 1;
			this.cancelBtn.Text = "Cancel";
			this.cancelBtn.UseVisualStyleBackColor = true;
			// 
			// paramsListBox
			// 
            this.paramsListBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
			this.paramsListBox.FormattingEnabled = true;
			this.paramsListBox.IntegralHeight = false;
			this.paramsListBox.Location = new System.Drawing.Point(12, 12);
			this.paramsListBox.Name = "paramsListBox";
			this.paramsListBox.Size = new System.Drawing.Size(115, 94);
			this.paramsListBox.TabIndex = 2;
			this.paramsListBox.SelectedIndexChanged += new System.EventHandler(this.itemSelected);
			// 
			// paramPanel
			// 
            this.paramPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.paramPanel.BackColor = System.Drawing.SystemColors.Control;
			this.paramPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.paramPanel.Location = new System.Drawing.Point(126, 12);
			this.paramPanel.Name = "paramPanel";
			this.paramPanel.Size = new System.Drawing.Size(100, 94);
			this.paramPanel.TabIndex = 3;
			// 
			// applyBtn
			// 
			this.applyBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.applyBtn.Location = new System.Drawing.Point(-11, 114);
			this.applyBtn.Name = "applyBtn";
			this.applyBtn.Size = new System.Drawing.Size(75, 23);
			this.applyBtn.TabIndex = 4;
			this.applyBtn.Text = "Apply";
			this.applyBtn.UseVisualStyleBackColor = true;
			this.applyBtn.Click += new System.EventHandler(this.applyBtn_Click);
			// 
			// ParamCanvas
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(238, 149);
			this.Controls.Add(this.applyBtn);
			this.Controls.Add(this.paramPanel);
			this.Controls.Add(this.paramsListBox);
			this.Controls.Add(this.cancelBtn);
			this.Controls.Add(this.okBtn);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "ParamCanvas";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Title";
			this.ResumeLayout(false);
		}
		protected System.Windows.Forms.Button okBtn;
		private System.Windows.Forms.Button cancelBtn;
		private System.Windows.Forms.Panel paramPanel;
		public System.Windows.Forms.ListBox paramsListBox;
		protected System.Windows.Forms.Button applyBtn;
		#endregion
	}
}
