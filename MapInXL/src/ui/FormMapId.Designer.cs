namespace MapInXL.ui
{
    partial class FormMapId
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("World by continents", 2);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("World by countries", 2);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("USA by states", 0);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("USA by states detailed east", 0);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("USA West by states", 0);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("USA Midwest by states", 0);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem("USA Northeast by states", 0);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem("USA South by states", 0);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem("USA by counties", 1);
            System.Windows.Forms.ListViewItem listViewItem10 = new System.Windows.Forms.ListViewItem("USA West by counties", 1);
            System.Windows.Forms.ListViewItem listViewItem11 = new System.Windows.Forms.ListViewItem("USA Midwest by counties", 1);
            System.Windows.Forms.ListViewItem listViewItem12 = new System.Windows.Forms.ListViewItem("USA Northeast by counties", 1);
            System.Windows.Forms.ListViewItem listViewItem13 = new System.Windows.Forms.ListViewItem("USA South by counties", 1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMapId));
            this.listViewGeogr = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOK = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ClearButton = new System.Windows.Forms.Button();
            this.buttonChooseCustomFile = new System.Windows.Forms.Button();
            this.listViewMyFiles = new System.Windows.Forms.ListView();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewGeogr
            // 
            this.listViewGeogr.Dock = System.Windows.Forms.DockStyle.Fill;
            listViewItem1.Tag = "WORLD_BY_CONTINENTS";
            listViewItem2.Tag = "WORLD_BY_COUNTRIES";
            listViewItem3.Tag = "USA_BY_STATES";
            listViewItem4.Tag = "USA_BY_STATES_DETAILED_EAST";
            listViewItem5.Tag = "USA_WEST_BY_STATES";
            listViewItem6.Tag = "USA_MIDWEST_BY_STATES";
            listViewItem7.Tag = "USA_NORTHEAST_BY_STATES";
            listViewItem8.Tag = "USA_SOUTH_BY_STATES";
            listViewItem9.Tag = "USA_BY_COUNTIES";
            listViewItem10.Tag = "USA_WEST_BY_COUNTIES";
            listViewItem11.Tag = "USA_MIDWEST_BY_COUNTIES";
            listViewItem12.Tag = "USA_NORTHEAST_BY_COUNTIES";
            listViewItem13.Tag = "USA_SOUTH_BY_COUNTIES";
            this.listViewGeogr.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9,
            listViewItem10,
            listViewItem11,
            listViewItem12,
            listViewItem13});
            this.listViewGeogr.LargeImageList = this.imageList1;
            this.listViewGeogr.Location = new System.Drawing.Point(3, 3);
            this.listViewGeogr.MultiSelect = false;
            this.listViewGeogr.Name = "listViewGeogr";
            this.listViewGeogr.Size = new System.Drawing.Size(386, 318);
            this.listViewGeogr.TabIndex = 0;
            this.listViewGeogr.UseCompatibleStateImageBehavior = false;
            this.listViewGeogr.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewGeogr_MouseDoubleClick);
            this.listViewGeogr.SelectedIndexChanged += new System.EventHandler(this.listViewGeogr_SelectedIndexChanged);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "States64.png");
            this.imageList1.Images.SetKeyName(1, "counties64.png");
            this.imageList1.Images.SetKeyName(2, "monde64b.png");
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(248, 369);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(79, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(333, 369);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(79, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(12, 13);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(400, 350);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.listViewGeogr);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(392, 324);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "MapInXL maps";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ClearButton);
            this.tabPage2.Controls.Add(this.buttonChooseCustomFile);
            this.tabPage2.Controls.Add(this.listViewMyFiles);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(392, 324);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Custom Maps";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // ClearButton
            // 
            this.ClearButton.Location = new System.Drawing.Point(113, 295);
            this.ClearButton.Name = "ClearButton";
            this.ClearButton.Size = new System.Drawing.Size(114, 27);
            this.ClearButton.TabIndex = 2;
            this.ClearButton.Text = "Clear List";
            this.ClearButton.UseVisualStyleBackColor = true;
            this.ClearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // buttonChooseCustomFile
            // 
            this.buttonChooseCustomFile.Location = new System.Drawing.Point(233, 295);
            this.buttonChooseCustomFile.Name = "buttonChooseCustomFile";
            this.buttonChooseCustomFile.Size = new System.Drawing.Size(114, 27);
            this.buttonChooseCustomFile.TabIndex = 1;
            this.buttonChooseCustomFile.Text = "Choose a file ...";
            this.buttonChooseCustomFile.UseVisualStyleBackColor = true;
            this.buttonChooseCustomFile.Click += new System.EventHandler(this.chooseCustomFile_Click);
            // 
            // listViewMyFiles
            // 
            this.listViewMyFiles.Location = new System.Drawing.Point(0, 3);
            this.listViewMyFiles.MultiSelect = false;
            this.listViewMyFiles.Name = "listViewMyFiles";
            this.listViewMyFiles.Size = new System.Drawing.Size(350, 286);
            this.listViewMyFiles.SmallImageList = this.imageList2;
            this.listViewMyFiles.TabIndex = 0;
            this.listViewMyFiles.UseCompatibleStateImageBehavior = false;
            this.listViewMyFiles.View = System.Windows.Forms.View.List;
            this.listViewMyFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listViewMyFiles_MouseDoubleClick);
            this.listViewMyFiles.SelectedIndexChanged += new System.EventHandler(this.listViewMyFiles_SelectedIndexChanged);
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "USA16.png");
            // 
            // FormMapId
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 404);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormMapId";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose a Geographic level";
            this.Load += new System.EventHandler(this.FormMapId_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView listViewGeogr;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView listViewMyFiles;
        private System.Windows.Forms.Button buttonChooseCustomFile;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button ClearButton;


    }
}
