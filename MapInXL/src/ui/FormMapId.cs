/*
 * A dialog for choosing a map, either a built-in geographic level from the first tab or a custom
 * map file from the second. Built-in items carry tag strings that getSelectedType matches to
 * TypeGeogr values. Custom file paths live in customMaps, kept in the same order as the
 * listViewMyFiles items, so a selected index maps straight to a path. The paths are saved one per
 * line in the user's isolated-storage file "MapInXLUserFiles.set". That file is read on Load,
 * rewritten on every addition and deleted by Clear List. OK is enabled only while the visible tab
 * has a selection, and callers read the choice through getSelectedType.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.IsolatedStorage;
using System.IO;
using MapInXL.vo;

namespace MapInXL.ui
{
    public partial class FormMapId : Form
    {
        /// <summary>
        /// Full paths of custom maps, one for each listViewMyFiles item at the same index; adding
        /// and clearing always touch both together so that indices stay aligned.
        /// </summary>
        private List<string> customMaps = new List<string>();

        public FormMapId()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a Geogr from the current selection, picking the source by the active tab. It
        /// returns null when nothing is selected or no tag matches. Any exception is passed to
        /// ExceptionManager, and whatever value was built up to that point is returned.
        /// </summary>
        public Geogr getSelectedType()
        {
            Geogr geogr = null;
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    ListView.SelectedListViewItemCollection selectedItems = listViewGeogr.SelectedItems;
                    foreach (ListViewItem item in selectedItems)
                    {
                        // The tag is compared with enum member names, so a Tag set in the designer
                        // must spell a TypeGeogr member exactly. For example, Tag
                        // "USA_BY_COUNTIES" gives new Geogr(TypeGeogr.USA_BY_COUNTIES).
                        // MultiSelect is false, so the loop sees at most one item.
                        String tag = (String)item.Tag;
                        if (tag == TypeGeogr.WORLD_BY_CONTINENTS.ToString()) geogr = new Geogr(TypeGeogr.WORLD_BY_CONTINENTS);
                        if (tag == TypeGeogr.WORLD_BY_COUNTRIES.ToString()) geogr = new Geogr(TypeGeogr.WORLD_BY_COUNTRIES);
                        if (tag == TypeGeogr.USA_BY_STATES.ToString()) geogr = new Geogr(TypeGeogr.USA_BY_STATES);
                        if (tag == TypeGeogr.USA_BY_STATES_DETAILED_EAST.ToString()) geogr = new Geogr(TypeGeogr.USA_BY_STATES_DETAILED_EAST);
                        if (tag == TypeGeogr.USA_WEST_BY_STATES.ToString()) geogr = new Geogr(TypeGeogr.USA_WEST_BY_STATES);
                        if (tag == TypeGeogr.USA_MIDWEST_BY_STATES.ToString()) geogr = new Geogr(TypeGeogr.USA_MIDWEST_BY_STATES);
                        if (tag == TypeGeogr.USA_NORTHEAST_BY_STATES.ToString()) geogr = new Geogr(TypeGeogr.USA_NORTHEAST_BY_STATES);
                        if (tag == TypeGeogr.USA_SOUTH_BY_STATES.ToString()) geogr = new Geogr(TypeGeogr.USA_SOUTH_BY_STATES);
                        if (tag == TypeGeogr.USA_BY_COUNTIES.ToString()) geogr = new Geogr(TypeGeogr.USA_BY_COUNTIES);
                        if (tag == TypeGeogr.USA_WEST_BY_COUNTIES.ToString()) geogr = new Geogr(TypeGeogr.USA_WEST_BY_COUNTIES);
                        if (tag == TypeGeogr.USA_MIDWEST_BY_COUNTIES.ToString()) geogr = new Geogr(TypeGeogr.USA_MIDWEST_BY_COUNTIES);
                        if (tag == TypeGeogr.USA_NORTHEAST_BY_COUNTIES.ToString()) geogr = new Geogr(TypeGeogr.USA_NORTHEAST_BY_COUNTIES);
                        if (tag == TypeGeogr.USA_SOUTH_BY_COUNTIES.ToString()) geogr = new Geogr(TypeGeogr.USA_SOUTH_BY_COUNTIES);
                    }
                }
                else
                {
                    ListView.SelectedIndexCollection selectedIndices = listViewMyFiles.SelectedIndices;
                    // The selected index reads customMaps directly, so the Geogr gets the full
                    // path rather than the displayed label.
                    foreach (int i in selectedIndices)
                    {
                        geogr = new Geogr(customMaps[i], null);
                    }
                }
            }
            catch (Exception e)
            {
                ExceptionManager.catchManager(e, ExceptionManager.eType.SCENARIOSELECTION);
           }
           return geogr;
        }


        /// <summary>
        /// Ties the OK button to whether the built-in list currently has a selection.
        /// </summary>
        private void listViewGeogr_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewGeogr.SelectedItems.Count > 0)
            {
                buttonOK.Enabled = true;
                return;
            }
            buttonOK.Enabled = false;
        }

        /// <summary>
        /// A double-click clicks OK, whose DialogResult closes the dialog with OK.
        /// </summary>
        private void listViewGeogr_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonOK.PerformClick();
        }

        private void chooseCustomFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Multiselect = false;
            fileDialog.RestoreDirectory = true;
            // Lists .vxf files first, with an all-files option as a fallback.
            fileDialog.Filter = "Cartes (*.vxf)|*.vxf|All files (*.*)|*.*";
            if (fileDialog.ShowDialog(this) == DialogResult.OK)
            {
                String concise = "";
                try
                {
                    // The label is the text after the last backslash followed by the full path in
                    // parentheses. For example, C:\maps\a.vxf shows as "a.vxf (C:\maps\a.vxf)".
                    concise = fileDialog.FileName.Substring(fileDialog.FileName.LastIndexOf('\\') + 1);
                    listViewMyFiles.Items.Add(concise + " (" + fileDialog.FileName + ")").Selected = true;
                }
                catch (ArgumentOutOfRangeException)
                {
                    concise = fileDialog.FileName;
                    listViewMyFiles.Items.Add(concise).Selected = true;
                }
                // The path is appended right after its list item, which keeps the index alignment
                // that getSelectedType relies on.
                customMaps.Add(fileDialog.FileName);
                IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
                // FileMode.Create truncates any existing file, so the whole customMaps list is
                // written out again on each addition.
                IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("MapInXLUserFiles.set", FileMode.Create, isoStore);
                StreamWriter writer = new StreamWriter(isoStream);
                foreach (String file in customMaps)
                {
                    writer.WriteLine(file);
                }
                writer.Close();
                isoStream.Close();
                isoStore.Close();
            }

        }

        private void listViewMyFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewMyFiles.SelectedItems.Count > 0)
            {
                buttonOK.Enabled = true;
                return;
            }
            buttonOK.Enabled = false;
        }

        /// <summary>
        /// On a tab switch, OK reflects only the selection on the newly shown tab. Index 1 is the
        /// custom tab and 0 is the built-in tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewMyFiles.SelectedItems.Count > 0 && tabControl1.SelectedIndex==1)
            {
                buttonOK.Enabled = true;
                return;
            }
            if (listViewGeogr.SelectedItems.Count > 0 && tabControl1.SelectedIndex== 0)
            {
                buttonOK.Enabled = true;
                return;
            }
            buttonOK.Enabled = false;
        }

        /// <summary>
        /// Deletes the saved file only if it exists, then clears the list view and customMaps
        /// together so they stay aligned.
        /// </summary>
        private void clearButton_Click(object sender, EventArgs e)
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
            if (isoStore.GetFileNames("MapInXLUserFiles.set").Length != 0)
            {
                isoStore.DeleteFile("MapInXLUserFiles.set");
            }
            isoStore.Close();
            listViewMyFiles.Items.Clear();
            customMaps.Clear();
        }

        private void listViewMyFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonOK.PerformClick();
        }

        /// <summary>
        /// Restores the saved custom paths into the list when the dialog loads.
        /// </summary>
        private void FormMapId_Load(object sender, EventArgs e)
        {
            IsolatedStorageFile isoStore = IsolatedStorageFile.GetUserStoreForAssembly();
            String[] files = isoStore.GetFileNames("MapInXLUserFiles.set");
            if (files.Length != 0)
            {
                String fileName ="";
                String concise = "";
                IsolatedStorageFileStream isoStream = new IsolatedStorageFileStream("MapInXLUserFiles.set", FileMode.Open, isoStore);
                StreamReader reader = new StreamReader(isoStream);
                while ((fileName = reader.ReadLine()) != null)
                {
                    // Skips any path already in customMaps, so duplicate lines in the file add one
                    // item only.
                    if (!customMaps.Contains(fileName))
                    {
                        try
                        {
                            concise = fileName.Substring(fileName.LastIndexOf('\\') + 1);
                            // Each restored item is added with the same label format as a newly
                            // chosen file and is marked selected.
                            listViewMyFiles.Items.Add(concise + " (" + fileName + ")").Selected = true;
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            concise = fileName;
                            listViewMyFiles.Items.Add(concise).Selected = true;
                        }
                        customMaps.Add(fileName);
                    }
                }
                reader.Close();
            }
            isoStore.Close();
        }
    }
}
