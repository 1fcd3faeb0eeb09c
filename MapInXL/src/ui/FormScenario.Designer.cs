using System;
using System.Windows.Forms;

namespace MapInXL.ui
{
    public class FormScenario : Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

#region Code généré par le Concepteur Windows Form

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Quantitative Filling", 6);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Quantitative Symbols", 4);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("Pies", 8);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("Qualitative Filling", 7);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("Qualitative Symbols", 2);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("Charts", 0);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("Filling with Quantitative Symbols", 5);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("Filling with Qualitative Symbols", 3);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("Portions", 1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormScenario));
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.listViewScenarios = new System.Windows.Forms.ListView();
            this.imageListScenarios = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(333, 369);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(79, 23);
            this.buttonOK.TabIndex = 0;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(248, 369);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(79, 23);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // listViewScenarios
            // 
            listViewItem1.Tag = "FILL_QUANT";
            listViewItem2.Tag = "SYMB_QUANT";
            listViewItem3.Tag = "PIES";
            listViewItem4.Tag = "FILL_QUAL";
            listViewItem5.Tag = "SYMB_QUAL";
            listViewItem6.Tag = "CHARTS";
            listViewItem7.Tag = "FILL_QUANT_SYMB_QUANT";
            listViewItem8.Tag = "FILL_QUANT_SYMB_QUAL";
            listViewItem9.Tag = "PORTIONS";
            this.listViewScenarios.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9});
            this.listViewScenarios.LargeImageList = this.imageListScenarios;
            this.listViewScenarios.Location = new System.Drawing.Point(12, 12);
            this.listViewScenarios.MultiSelect = false;
            this.listViewScenarios.Name = "listViewScenarios";
            this.listViewScenarios.Size = new System.Drawing.Size(400, 351);
            this.listViewScenarios.TabIndex = 2;
            this.listViewScenarios.UseCompatibleStateImageBehavior = false;
            this.listViewScenarios.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewScenarios_MouseDoubleClick);
            this.listViewScenarios.SelectedIndexChanged += new System.EventHandler(this.listViewScenarios_SelectedIndexChanged);
            // 
            // imageListScenarios
            // 
            this.imageListScenarios.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListScenarios.ImageStream")));
            this.imageListScenarios.TransparentColor = System.Drawing.Color.Empty;
            this.imageListScenarios.Images.SetKeyName(0, "histo2.png");
            this.imageListScenarios.Images.SetKeyName(1, "portions2.png");
            this.imageListScenarios.Images.SetKeyName(2, "quali2.png");
            this.imageListScenarios.Images.SetKeyName(3, "qualiEtRempli2.png");
            this.imageListScenarios.Images.SetKeyName(4, "quanti2.png");
            this.imageListScenarios.Images.SetKeyName(5, "quantiEtRempli2.png");
            this.imageListScenarios.Images.SetKeyName(6, "rempli2.png");
            this.imageListScenarios.Images.SetKeyName(7, "rempliEtQuali2.png");
            this.imageListScenarios.Images.SetKeyName(8, "secteurs2.png");
            // 
            // FormScenario
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 404);
            this.Controls.Add(this.listViewScenarios);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormScenario";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose a scenario";
            this.ResumeLayout(false);

        }

#endregion

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.ListView listViewScenarios;
        private System.Windows.Forms.ImageList imageListScenarios;
        
        public FormScenario()
        {
            InitializeComponent();
        }

        public TypeScenario getSelectedType()
        {
            TypeScenario result = TypeScenario.NULL;
            try
            {
                ListView.SelectedListViewItemCollection sel = listViewScenarios.SelectedItems;
                foreach (ListViewItem item in sel)
                {
                    string tag = (string)item.Tag;
                    if (tag == TypeScenario.FILL_QUANT.ToString())
                    {
                        result = TypeScenario.FILL_QUANT;
                    }
                    else if (tag == TypeScenario.SYMB_QUANT.ToString())
                    {
                        result = TypeScenario.SYMB_QUANT;
                    }
                    else if (tag == TypeScenario.PIES.ToString())
                    {
                        result = TypeScenario.PIES;
                    }
                    else if (tag == TypeScenario.FILL_QUAL.ToString())
                    {
                        result = TypeScenario.FILL_QUAL;
                    }
                    else if (tag == TypeScenario.SYMB_QUAL.ToString())
                    {
                        result = TypeScenario.SYMB_QUAL;
                    }
                    else if (tag == TypeScenario.CHARTS.ToString())
                    {
                        result = TypeScenario.CHARTS;
                    }
                    else if (tag == TypeScenario.FILL_QUANT_SYMB_QUANT.ToString())
                    {
                        result = TypeScenario.FILL_QUANT_SYMB_QUANT;
                    }
                    else if (tag == TypeScenario.FILL_QUANT_SYMB_QUAL.ToString())
                    {
                        result = TypeScenario.FILL_QUANT_SYMB_QUAL;
                    }
                    else if (tag == TypeScenario.PORTIONS.ToString())
                    {
                        result = TypeScenario.PORTIONS;
                    }
                }
            }catch(Exception e){
                ExceptionManager.catchManager(e, ExceptionManager.eType.SCENARIOSELECTION);
            }
            return result;
        }

        // liste des scenarios
        public static string[] enum2localenTypeScenario = { "",
                                         "Quantitative filling",
                                         "Quantitative symbols",
                                         "Pies",
                                         "Qualitative filling",
                                         "Qualitative symbols",
                                         "Bar charts",
                                         "Quantitative filling with quantitative symbols",
                                         "Quantitative filling with qualitative symbols",
                                         "Portions"
        };

        private void listViewScenarios_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewScenarios.SelectedItems.Count > 0)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }
        private void listViewScenarios_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonOK.PerformClick();
        }
    }
}
