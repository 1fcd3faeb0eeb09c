/*
 * Shows a dialog where the user picks either a built-in map from a fixed list or a custom .vxf
 * file, and turns that choice into a Geogr. Each built-in item carries a Tag holding a TypeGeogr
 * member name, which getSelectedType matches to build the Geogr. Custom file paths live in
 * customMaps and are saved one per line in the per-user, per-assembly isolated-storage file
 * MapInXLUserFiles.set. FormGeogr_Load reads that file, chooseCustomFile_Click adds a path and
 * rewrites the whole file, and clearButton_Click deletes it. The selection handlers enable the OK
 * button when the list on the visible tab has a selected item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MapInXL.vo;
using System.IO.IsolatedStorage;
using System.IO;

namespace MapInXL.ui
{
    /// <summary>
    /// Form pour choisir le type de géographique
    /// </summary>
    public class FormGeogr : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns the two image lists, which are created with it, so Dispose releases them through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView listViewGeogr;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ListView listViewCustomFile;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView listViewMyFiles;
        private System.Windows.Forms.Button buttonChooseCustomFile;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button ClearButton;
        /// <summary>
        /// Full paths of the custom maps, kept in the same order as the items of listViewMyFiles.
        /// Entries are added and cleared together with those items, so index i of one matches index
        /// i of the other, and getSelectedType relies on this.
        /// </summary>
        private List<string> customMaps = new List<string>();

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public FormGeogr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Libère les ressources utilisées
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être libérées</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initialise les composants graphiques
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGeogr));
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
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            tabPage2.SuspendLayout();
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
            this.tabPage2.Controls.Add(ClearButton);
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
            ClearButton.Location = new System.Drawing.Point(113, 295);
            ClearButton.Name = "ClearButton";
            ClearButton.Size = new System.Drawing.Size(114, 27);
            ClearButton.TabIndex = 2;
            ClearButton.Text = "Clear List";
            ClearButton.UseVisualStyleBackColor = true;
            ClearButton.Click += new System.EventHandler(this.clearButton_Click);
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
            this.listViewMyFiles.SmallImageList = imageList2;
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
            // FormGeogr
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
            this.Name = "FormGeogr";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Choose a Geographic level";
            this.Load += new System.EventHandler(this.FormGeogr_Load);
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        

        /// <summary>
        /// Récupère le type de géographique choisi
        /// par l'utilisateur
        /// </summary>
        /// <returns>String du type de géographique</returns>
        public Geogr getSelectedType()
        {

            // Stays null when nothing is selected, when no Tag matches, or when an exception is
            // caught below.
            Geogr geogr = null;    // Type de géographique           
            try
            {
                // Index 0 is the "MapInXL maps" page; any other index is read from the custom maps
                // list.
                if (tabControl1.SelectedIndex == 0)
                {
                    // Récupération de tous les items sélectionnés
                    ListView.SelectedListViewItemCollection items = this.listViewGeogr.SelectedItems;
                    // MultiSelect is false, so this loops at most once; with several items, the
                    // last match would win.
                    foreach (ListViewItem i in items)
                    {
                        // The Tags set in InitializeComponent are the exact enum member names, so
                        // they equal ToString(). A Tag that matches no member leaves geogr null.
                        string s = (string)i.Tag;
                        if (s == TypeGeogr.WORLD_BY_CONTINENTS.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.WORLD_BY_CONTINENTS);
                        }
                        else if (s == TypeGeogr.WORLD_BY_COUNTRIES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.WORLD_BY_COUNTRIES);
                        }
                        else if (s == TypeGeogr.USA_BY_STATES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_BY_STATES);
                        }
                        else if (s == TypeGeogr.USA_BY_STATES_DETAILED_EAST.ToString())
                        {
                            // The warning is only informational; the detailed east map is still
                            // returned.
                            MessageBox.Show("This map is not suitable for a filling representation", "Message");
                            geogr = new Geogr(TypeGeogr.USA_BY_STATES_DETAILED_EAST);
                        }
                        else if (s == TypeGeogr.USA_WEST_BY_STATES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_WEST_BY_STATES);
                        }
                        else if (s == TypeGeogr.USA_MIDWEST_BY_STATES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_MIDWEST_BY_STATES);
                        }
                        else if (s == TypeGeogr.USA_NORTHEAST_BY_STATES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_NORTHEAST_BY_STATES);
                        }
                        else if (s == TypeGeogr.USA_SOUTH_BY_STATES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_SOUTH_BY_STATES);
                        }
                        else if (s == TypeGeogr.USA_BY_COUNTIES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_BY_COUNTIES);
                        }
                        else if (s == TypeGeogr.USA_WEST_BY_COUNTIES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_WEST_BY_COUNTIES);
                        }
                        else if (s == TypeGeogr.USA_MIDWEST_BY_COUNTIES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_MIDWEST_BY_COUNTIES);
                        }
                        else if (s == TypeGeogr.USA_NORTHEAST_BY_COUNTIES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_NORTHEAST_BY_COUNTIES);
                        }
                        else if (s == TypeGeogr.USA_SOUTH_BY_COUNTIES.ToString())
                        {
                            geogr = new Geogr(TypeGeogr.USA_SOUTH_BY_COUNTIES);
                        }
                    }
                }
                else
                {
                    // Récupération de tous les fichiers cartes de l'utilisateur
                    ListView.SelectedIndexCollection itemsA = this.listViewMyFiles.SelectedIndices;
                    // These indices point into customMaps because both lists are kept aligned.
                    foreach (int i in itemsA)
                    {

                        OpenFileDialog fd = new OpenFileDialog();
                        string vxfDecoPath = null;

                        // Asked once per selected custom map, which with MultiSelect off means at
                        // most once per call.
                        DialogResult dr = MessageBox.Show("Do you want to add a decorative map ?", "MapInXL", MessageBoxButtons.YesNo);

                        if (dr == DialogResult.Yes)
                        {
                            fd = new OpenFileDialog();
                            fd.Multiselect = false;
                            fd.RestoreDirectory = true;
                            fd.Filter = "Cartes (*.vxf)|*.vxf|All files (*.*)|*.*";
                            // vxfDecoPath stays null if the user answers No or cancels this dialog,
                            // so the Geogr gets no decorative map.
                            if (fd.ShowDialog(this) == DialogResult.OK)
                            {
                                vxfDecoPath = fd.FileName;
                            }
                        }
                        // Example: selected index 1 with customMaps = ["C:\a.vxf",
                        // "D:\maps\b.vxf"] gives a Geogr for D:\maps\b.vxf plus the decorative
                        // path or null.
                        geogr = new Geogr(customMaps[i], vxfDecoPath);
                        

                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is passed to ExceptionManager as a scenario-selection error, and
                // geogr keeps whatever value it already had.
                ExceptionManager.catchManager(ex, ExceptionManager.eType.SCENARIOSELECTION);

            }

            return geogr;
        }

        /// <summary>
        /// Gère l'activation des boutons en fonction de la séléction
        /// de l'utilisateur
        /// </summary>
        /// <param name="sender">Le composant</param>
        /// <param name="e">Les arguments</param>
        private void listViewGeogr_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Tracks only this list. Tab switches are handled in tabControl1_SelectedIndexChanged.
            if (listViewGeogr.SelectedItems.Count != 0)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }


        /// <summary>
        /// Détecte le double clique sur ListView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewGeogr_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The double-click has already selected the item, so OK is enabled; because its
            // DialogResult is OK, the click closes the dialog with that result.
            this.buttonOK.PerformClick();
        }


        /// <summary>
        /// Gère le choix pour le fichier de géographie customisée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chooseCustomFile_Click(object sender, EventArgs e)
        {
                OpenFileDialog fd = new OpenFileDialog();
                fd.Multiselect = false;
                fd.RestoreDirectory = true;
                fd.Filter = "Cartes (*.vxf)|*.vxf|All files (*.*)|*.*";
                if (fd.ShowDialog(this) == DialogResult.OK)
                {

                    string filename = "";
                    try
                    {
                        filename = fd.FileName.Substring(fd.FileName.LastIndexOf('\\') + 1);
                        // Selecting the new item raises SelectedIndexChanged, which enables OK.
                        listViewMyFiles.Items.Add(filename+" ("+fd.FileName+")").Selected = true;
                    }
                    catch (ArgumentOutOfRangeException)  
                    {
                        filename = fd.FileName;
                        listViewMyFiles.Items.Add(filename).Selected = true;
                    }

                   

                    // No duplicate check is made here, so the same path can be listed twice in
                    // this session.
                    customMaps.Add(fd.FileName);

                    try
                    {
                        IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
                        // FileMode.Create truncates an existing file, so the whole list is
                        // rewritten each time.
                        IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("MapInXLUserFiles.set", FileMode.Create, isoStore);
                        StreamWriter sw = new StreamWriter(isoStream);

                        // One path per line is the format that FormGeogr_Load reads back with
                        // ReadLine.
                        foreach (string s in customMaps)
                        {
                            sw.WriteLine(s);
                        }
                        sw.Close();
                        isoStream.Close();
                        isoStore.Close();
                    }
                    catch (Exception ex)
                    {
                        // If saving fails, the map stays in the list and in customMaps for this
                        // session only.
                        ExceptionManager.catchManager(ex, ExceptionManager.eType.USER_FILE_ERROR);

                    }
                }


        }

        /// <summary>
        /// Gère l'activation des boutons
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewMyFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewMyFiles.SelectedItems.Count != 0)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Gere l'activation du bouton OK
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Checks the list on the tab being shown, so OK reflects what getSelectedType will
            // read.
            if (listViewMyFiles.SelectedItems.Count != 0 && tabControl1.SelectedIndex == 1)
            {
                buttonOK.Enabled = true;
            }
            else if (listViewGeogr.SelectedItems.Count != 0 && tabControl1.SelectedIndex == 0)
            {
                buttonOK.Enabled = true;
            }
            else
            {
                buttonOK.Enabled = false;
            }
        }

        /// <summary>
        /// Gère l'efface des cartes customisées
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearButton_Click(object sender, EventArgs e)
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
            // Using the exact file name as the search pattern returns it only if it exists, which
            // avoids deleting a missing file.
            if (isoStore.GetFileNames("MapInXLUserFiles.set").Length != 0)
            {
                isoStore.DeleteFile("MapInXLUserFiles.set");
            }
            isoStore.Close();
            // Both lists are cleared together to keep their indices aligned.
            listViewMyFiles.Items.Clear();
            customMaps.Clear();
        }

        /// <summary>
        /// Charge les fichiers customisés au démarage
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FormGeogr_Load(object sender, EventArgs e)
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
            // An empty result means no custom maps were saved, and the list stays empty.
            string[] fichiers = isoStore.GetFileNames("MapInXLUserFiles.set");
            string filename = "";
            if (fichiers.Length != 0)
            {
                string temp = "";

                // FileMode.Open needs an existing file, which the check above ensures.
                IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("MapInXLUserFiles.set", System.IO.FileMode.Open, isoStore);
                StreamReader sr = new StreamReader(isoStream);
                while ((temp = sr.ReadLine()) != null)
                {
                    // Skips repeated lines, so a path saved twice appears only once.
                    if (!customMaps.Contains(temp))
                    {

                        try
                        {
                            filename = temp.Substring(temp.LastIndexOf('\\') + 1);
                            // Each loaded item is selected; with MultiSelect off, the last one
                            // ends up selected.
                            listViewMyFiles.Items.Add(filename+ " ("+ temp+")").Selected = true;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            filename = temp;
                            listViewMyFiles.Items.Add(filename).Selected = true;
                        }
                        customMaps.Add(temp);
                    }
                }
                // Closing the reader also closes isoStream.
                sr.Close();
            }
            isoStore.Close();
        }

        /// <summary>
        /// Détecte le double clique sur ListView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listViewMyFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Like the built-in list, a double-click confirms the selection through the OK button.
            this.buttonOK.PerformClick();
        }
   }
}
