/*
 * Builds a symbol picker: the constructor merges the preset paths with the files of the symbols
 * folder, loads each as a 32×32 thumbnail and keeps a list of paths whose positions match the list
 * view's items. Selecting an item enables OK, and OK, Enter or a double-click copies that item's
 * path into selectedImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace com.aldaza.controls
{
    /// <summary>
    /// Lets the user pick a symbol image among the preset symbols and the images of the symbols
    /// folder.
    /// </summary>
    public class FormSymbol : Form
    {
        private ListView listViewSymbols;
        private ImageList imageList;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// _paths[i] is the file of list item i; both are added only after the image loads, which
        /// keeps their indexes aligned.
        /// </summary>
        private List<string> _paths = new List<string>();
        private string _selectedImage = "";

        /// <summary>
        /// The chosen file's full path, or "" when nothing was chosen.
        /// </summary>
        public string selectedImage
        {
            get { return _selectedImage; }
        }

        public FormSymbol(List<string> presetSymbolsList, string symbolsURI)
        {
            InitializeComponent();
            List<string> files = new List<string>(presetSymbolsList);
            if (symbolsURI.Length > 0 && Directory.Exists(symbolsURI))
            {
                files.AddRange(Directory.GetFiles(symbolsURI));
            }
            foreach (string file in files)
            {
                // Empty entries and paths already offered are skipped; the test is exact, so a
                // path differing only in case is offered twice.
                if (file.Length == 0 || _paths.Contains(file))
                {
                    continue;
                }
                try
                {
                    Image image = Image.FromFile(file);
                    imageList.Images.Add(utils.Symbols.ResizeImage(image, imageList.ImageSize));
                    image.Dispose();
                }
                catch (Exception)
                {
                    // Not an image: it is not offered.
                    continue;
                }
                // Count - 1 is the thumbnail just added.
                listViewSymbols.Items.Add(Path.GetFileName(file), imageList.Images.Count - 1);
                _paths.Add(file);
            }
        }

        private void InitializeComponent()
        {
            listViewSymbols = new ListView();
            imageList = new ImageList();
            buttonOK = new Button();
            buttonCancel = new Button();
            imageList.ImageSize = new Size(32, 32);
            imageList.ColorDepth = ColorDepth.Depth24Bit;
            listViewSymbols.LargeImageList = imageList;
            listViewSymbols.MultiSelect = false;
            listViewSymbols.Location = new Point(12, 12);
            listViewSymbols.Size = new Size(300, 220);
            listViewSymbols.SelectedIndexChanged += new EventHandler(listViewSymbols_SelectedIndexChanged);
            listViewSymbols.MouseDoubleClick += new MouseEventHandler(listViewSymbols_MouseDoubleClick);
            buttonOK.Text = "OK";
            buttonOK.Enabled = false;
            buttonOK.Location = new Point(156, 240);
            buttonOK.DialogResult = DialogResult.OK;
            buttonOK.Click += new EventHandler(buttonOK_Click);
            buttonCancel.Text = "Cancel";
            buttonCancel.Location = new Point(237, 240);
            buttonCancel.DialogResult = DialogResult.Cancel;
            this.AcceptButton = buttonOK;
            this.CancelButton = buttonCancel;
            this.ClientSize = new Size(324, 275);
            this.Controls.Add(listViewSymbols);
            this.Controls.Add(buttonOK);
            this.Controls.Add(buttonCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Choose a symbol";
        }

        private void listViewSymbols_SelectedIndexChanged(object sender, EventArgs e)
        {
            buttonOK.Enabled = listViewSymbols.SelectedIndices.Count > 0;
        }

        private void listViewSymbols_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            buttonOK.PerformClick();
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (listViewSymbols.SelectedIndices.Count > 0)
            {
                // MultiSelect is off, so index 0 is the only selection.
                _selectedImage = _paths[listViewSymbols.SelectedIndices[0]];
            }
        }
    }
}
