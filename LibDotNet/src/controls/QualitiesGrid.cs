/*
 * Provides two WinForms user controls for editing colours. QualitiesGrid shows one row per
 * Quality: a colour swatch, an editable caption and, when the symbol columns are visible, a
 * preset-symbol combo and a 20×20 picture. setQualities builds these rows, the user edits colours
 * and picks custom images through ColorDialog and FormSymbol, and getQualities reads the rows
 * back. The per-row list symbolsLink and the item order of presetComboList connect those steps, so
 * setSymbolVisible and setSymbolsFolder belong before setQualities. CustomPalette keeps a single
 * row of colour cells whose size it tracks in its own counter, and in auto mode it recomputes the
 * inner colours from the first and last ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace com.aldaza.controls
{
    /// <summary>
    /// The four grid columns are used by position throughout: 0 colour, 1 caption, 2 symbol combo,
    /// 3 symbol picture. Reordering them in InitializeComponent would break every Cells[n] and
    /// Columns[n] access below.
    /// </summary>
    public class QualitiesGrid : UserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public; rows added or removed from outside would no longer line up with symbolsLink,
        /// which is indexed by row number.
        /// </summary>
        public DataGridView qualitiesGridView;
        private Label label1;
        private BindingSource symbolTypeBindingSource;
        private DataGridViewTextBoxColumn gridColorColumn;
        private DataGridViewTextBoxColumn gridQualitiesColumn;
        /// <summary>
        /// The items set in InitializeComponent are not what rows use: setQualities gives each
        /// combo cell its own items from presetComboList.
        /// </summary>
        private DataGridViewComboBoxColumn columnSymbols;
        /// <summary>
        /// Declared as a text column, but setQualities fills it with DataGridViewImageCell
        /// instances holding the 20×20 symbol picture.
        /// </summary>
        private DataGridViewTextBoxColumn ColumnCustomSymbs;

        /// <summary>
        /// Full paths of the files in the symbols folder. setQualities cycles through them by row
        /// index, and FormSymbol receives the whole list.
        /// </summary>
        private List<string> presetSymbolsList = new List<string>();
        /// <summary>
        /// Holds one entry per grid row, in row order, for rows built while symbols were visible.
        /// The entry is the Quality's custom image name, a folder file path, a path picked in
        /// FormSymbol, or empty.
        /// </summary>
        private List<string> symbolsLink = new List<string>();
        /// <summary>
        /// The positions of these display names are the symbol codes. getQualities maps a combo
        /// item's index to a SymbolType and setQualities maps back, so both switches and this array
        /// must keep the same order.
        /// </summary>
        private string[] presetComboList;
        /// <summary>
        /// Folder prefix for custom image names; empty until setSymbolsFolder is called.
        /// </summary>
        private string symbolsURI = "";

        /// <summary>
        /// Allows you to create the classical controller to manage the qualitative colors & symbols.
        /// </summary>
        public QualitiesGrid()
        {
            InitializeComponent();

            presetComboList = new string[19];
            presetComboList[0] = "Custom Image";
            presetComboList[1] = "Circle";
            presetComboList[2] = "Horizontal Ellipse";
            presetComboList[3] = "Vertical Ellipse";
            presetComboList[4] = "Square";
            presetComboList[5] = "Horizontal Rectangle";
            presetComboList[6] = "Vertical Rectangle";
            presetComboList[7] = "Triangle Up";
            presetComboList[8] = "Triangle Down";
            presetComboList[9] = "Star (5)";
            presetComboList[10] = "Star (6)";
            presetComboList[11] = "Man";
            presetComboList[12] = "Woman";
            presetComboList[13] = "House";
            presetComboList[14] = "Cross";
            presetComboList[15] = "Long Cross";
            presetComboList[16] = "Diagonal Cross";
            presetComboList[17] = "Clock";
            presetComboList[18] = "Flash";
           
            // A single empty entry keeps the modulo in setQualities from dividing by zero before a
            // folder with files is set, and makes preset rows show the ImageError resource.
            presetSymbolsList.Add("");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            qualitiesGridView = new DataGridView();
            gridColorColumn = new DataGridViewTextBoxColumn();
            gridQualitiesColumn = new DataGridViewTextBoxColumn();
            columnSymbols = new DataGridViewComboBoxColumn();
            ColumnCustomSymbs = new DataGridViewTextBoxColumn();
            label1 = new Label();
            symbolTypeBindingSource = new BindingSource(components);
            ((System.ComponentModel.ISupportInitialize)qualitiesGridView).BeginInit();
            ((System.ComponentModel.ISupportInitialize)symbolTypeBindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // qualitiesGridView
            // 
            qualitiesGridView.AllowUserToAddRows = false;
            qualitiesGridView.AllowUserToDeleteRows = false;
            qualitiesGridView.AllowUserToResizeColumns = false;
            qualitiesGridView.AllowUserToResizeRows = false;
            qualitiesGridView.BackgroundColor = SystemColors.Control;
            qualitiesGridView.BorderStyle = BorderStyle.None;
            qualitiesGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            qualitiesGridView.ColumnHeadersVisible = false;
            qualitiesGridView.Columns.AddRange(new DataGridViewColumn[] {
                gridColorColumn,
                gridQualitiesColumn,
                columnSymbols,
                ColumnCustomSymbs});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = Color.White;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.Transparent;
            defaultCellStyle.SelectionForeColor = SystemColors.ControlText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            qualitiesGridView.DefaultCellStyle = defaultCellStyle;
            qualitiesGridView.Dock = DockStyle.Bottom;
            qualitiesGridView.Location = new Point(0, 21);
            qualitiesGridView.Name = "qualitiesGridView";
            qualitiesGridView.RowHeadersVisible = false;
            qualitiesGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
            qualitiesGridView.Size = new Size(336, 205);
            qualitiesGridView.TabIndex = 8;
            qualitiesGridView.CellClick += new DataGridViewCellEventHandler(qualitiesGridView_CellClick);
            // 
            // gridColorColumn
            // 
            gridColorColumn.HeaderText = "Colors";
            gridColorColumn.Name = "gridColorColumn";
            gridColorColumn.ReadOnly = true;
            gridColorColumn.Width = 45;
            // 
            // gridQualitiesColumn
            // 
            gridQualitiesColumn.HeaderText = "Qualities";
            gridQualitiesColumn.Name = "gridQualitiesColumn";
            gridQualitiesColumn.Width = 120;
            // 
            // columnSymbols
            // 
            columnSymbols.HeaderText = "Symbols";
            columnSymbols.Items.AddRange(new object[] {
                "Ligne 1",
                "Ligne 2",
                "Ligne 3"});
            columnSymbols.Name = "columnSymbols";
            columnSymbols.Resizable = DataGridViewTriState.True;
            columnSymbols.SortMode = DataGridViewColumnSortMode.Automatic;
            columnSymbols.Width = 120;
            // 
            // ColumnCustomSymbs
            // 
            ColumnCustomSymbs.HeaderText = "";
            ColumnCustomSymbs.Name = "ColumnCustomSymbs";
            ColumnCustomSymbs.Resizable = DataGridViewTriState.False;
            ColumnCustomSymbs.Width = 22;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Dock = DockStyle.Top;
            label1.Location = new Point(0, 0);
            label1.Name = "label1";
            label1.Size = new Size(101, 13);
            label1.TabIndex = 9;
            label1.Text = "Colors and caption :";
            // 
            // symbolTypeBindingSource
            // 
            symbolTypeBindingSource.DataSource = typeof(Quality.SymbolType);
            // 
            // QualitiesGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(label1);
            this.Controls.Add(qualitiesGridView);
            this.Name = "QualitiesGrid";
            this.Size = new Size(336, 226);
            ((System.ComponentModel.ISupportInitialize)qualitiesGridView).EndInit();
            ((System.ComponentModel.ISupportInitialize)symbolTypeBindingSource).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Sets the default directory to personalize the grid.
        /// The goal is to customize the grid by choosing personalized symbols in a part of the grid proposing a picture.
        /// </summary>
        /// <param name="symbolsURI">Path to the folder containing the symbol images.</param>
        public void setSymbolsFolder(string symbolsURI)
        {
            // The folder is stored before GetFiles runs, so it keeps the new value even when
            // GetFiles throws for a missing or inaccessible folder.
            this.symbolsURI = symbolsURI;
            string[] filesPath = System.IO.Directory.GetFiles(symbolsURI);
            // The list is replaced, not appended to, so files from an earlier folder are dropped.
            // Rows already in the grid keep their pictures until setQualities runs again.
            presetSymbolsList = new List<string>();
            foreach (string filePath in filesPath)
            {
                presetSymbolsList.Add(filePath);
            }
            // An empty folder falls back to the single empty entry, which keeps the modulo in
            // setQualities valid.
            if (presetSymbolsList.Count == 0)
            {
                presetSymbolsList.Add("");
            }
        }

        /// <summary>
        /// Returns the status of the visibility of the symbol column in the grid.
        /// </summary>
        /// <returns>Returns the visible state of the symbol column.</returns>
        public bool isSymbolVisible()
        {
            // Only the combo column is checked; setSymbolVisible keeps columns 2 and 3 in step.
            return qualitiesGridView.Columns[2].Visible;
        }

        /// <summary>
        /// Allows you to hide/display symbols and personalized images.
        /// </summary>
        /// <param name="state">Specify if the symbol column should be visible or not.</param>
        public void setSymbolVisible(bool state)
        {
            // Only visibility changes and existing rows are not rebuilt. Rows built while hidden
            // lack symbol values and symbolsLink entries until setQualities is called again.
            qualitiesGridView.Columns[3].Visible = state;
            qualitiesGridView.Columns[2].Visible = state;
            qualitiesGridView.Refresh();
        }     

        /// <summary>
        /// Allows you to retrieve qualities indicated in the grid.
        /// </summary>
        public List<Quality> getQualities()
        {
            List<Quality> qualities = new List<Quality>();

            // Produces one Quality per row, in row order, from the grid as edited rather than from
            // the list given to setQualities.
            for (int row = 0; row < qualitiesGridView.Rows.Count; row++)
            {
                Quality quality = null;

                // The colour is read from the cell style, because setQualities and the colour
                // dialog store it there and the cell has no Value.
                Color color = qualitiesGridView.Rows[row].Cells[0].Style.BackColor;
                string caption = qualitiesGridView.Rows[row].Cells[1].Value.ToString();
                
                if (isSymbolVisible())
                {
                    DataGridViewComboBoxCell cell = (DataGridViewComboBoxCell)qualitiesGridView.Rows[row].Cells[2];
                    // The combo's display text is looked up in the cell's own item list to get a
                    // position. For a row built by setQualities, "Star (5)" gives 9, which maps to
                    // STAR5.
                    int pos = cell.Items.IndexOf(cell.Value.ToString());
                    // If the text is not among the items, IndexOf returns -1, no case matches and
                    // CIRCLE is kept.
                    Quality.SymbolType type = Quality.SymbolType.CIRCLE;
                    switch (pos)
                    {
                        case 0: type = Quality.SymbolType.CUSTOM_IMAGE; break;
                        case 1: type = Quality.SymbolType.CIRCLE; break;
                        case 2: type = Quality.SymbolType.H_ELLIPSE; break;
                        case 3: type = Quality.SymbolType.V_ELLIPSE; break;
                        case 4: type = Quality.SymbolType.SQUARE; break;
                        case 5: type = Quality.SymbolType.H_RECTANGLE; break;
                        case 6: type = Quality.SymbolType.V_RECTANGLE; break;
                        case 7: type = Quality.SymbolType.TRIANGLE_UP; break;
                        case 8: type = Quality.SymbolType.TRIANGLE_DOWN; break;
                        case 9: type = Quality.SymbolType.STAR5; break;
                        case 10: type = Quality.SymbolType.STAR6; break;
                        case 11: type = Quality.SymbolType.MAN; break;
                        case 12: type = Quality.SymbolType.WOMAN; break;
                        case 13: type = Quality.SymbolType.HOUSE; break;
                        case 14: type = Quality.SymbolType.CROSS; break;
                        case 15: type = Quality.SymbolType.LONG_CROSS; break;
                        case 16: type = Quality.SymbolType.DIAG_CROSS; break;
                        case 17: type = Quality.SymbolType.CLOCK; break;
                        case 18: type = Quality.SymbolType.FLASH; break;
                    }
                    // symbolsLink is read only for custom images, so the entries of the other rows
                    // are ignored here.
                    if (type == Quality.SymbolType.CUSTOM_IMAGE)
                    {
                        // A path chosen through FormSymbol is stored whole, while one loaded by
                        // setQualities is stored as given. Only the part after the last \ or /
                        // is kept, so "dir\a.png" becomes "a.png".
                        string[] parts = symbolsLink[row].Split('\\', '/');
                        if (parts.Length > 1)
                        {
                            quality = new Quality(caption, color, type, parts[parts.Length - 1]);
                        }
                        else
                        {
                            quality = new Quality(caption, color, type, symbolsLink[row]);
                        }
                    }
                    else
                    {
                        quality = new Quality(caption, color, type);
                    }
                }
                else
                {
                    // With symbols hidden, only the caption and colour are passed to Quality.
                    quality = new Quality(caption, color);
                }

                qualities.Add(quality);
            }

            return qualities;
        }

        /// <summary>
        /// Allows you to set the grid qualities.
        /// </summary>
        /// <param name="qualities">List of qualities to set into the grid.</param>
        public void setQualities(List<Quality> qualities)
        {
            // Rows and symbolsLink are cleared together so that symbolsLink index n keeps matching
            // grid row n.
            qualitiesGridView.Rows.Clear();
            symbolsLink.Clear();

            for (int i = 0; i < qualities.Count; i++)
            {
                DataGridViewRow row = new DataGridViewRow();
                DataGridViewTextBoxCell tb = new DataGridViewTextBoxCell();
                // The colour lives only in the cell style. SelectionBackColor is set to the same
                // value so a selected swatch still shows its colour.
                DataGridViewCellStyle color = new DataGridViewCellStyle();

                color.BackColor = qualities[i].color;
                color.SelectionBackColor = qualities[i].color;
                tb.Style = color;                
                row.Cells.Add(tb);

                tb = new DataGridViewTextBoxCell();
                tb.Value = qualities[i].name;
                row.Cells.Add(tb);

                // Symbol cells and symbolsLink entries are created only when the symbol column is
                // visible at this moment.
                if (isSymbolVisible())
                {
                    // Each row gets its own copy of the 19 presetComboList names, so getQualities
                    // can find the selected index within the cell.
                    DataGridViewComboBoxCell cbc = new DataGridViewComboBoxCell();
                    for (int j = 0; j < presetComboList.Length; j++)
                    {
                        cbc.Items.Add(presetComboList[j]);
                    }
                    // A type with no case here leaves the combo value unset.
                    switch (qualities[i].typeSymbol)
                    {
                        case Quality.SymbolType.CUSTOM_IMAGE: cbc.Value = presetComboList[0]; break;
                        case Quality.SymbolType.CIRCLE: cbc.Value = presetComboList[1]; break;
                        case Quality.SymbolType.H_ELLIPSE: cbc.Value = presetComboList[2]; break;
                        case Quality.SymbolType.V_ELLIPSE: cbc.Value = presetComboList[3]; break;
                        case Quality.SymbolType.SQUARE: cbc.Value = presetComboList[4]; break;
                        case Quality.SymbolType.H_RECTANGLE: cbc.Value = presetComboList[5]; break;
                        case Quality.SymbolType.V_RECTANGLE: cbc.Value = presetComboList[6]; break;
                        case Quality.SymbolType.TRIANGLE_UP: cbc.Value = presetComboList[7]; break;
                        case Quality.SymbolType.TRIANGLE_DOWN: cbc.Value = presetComboList[8]; break;
                        case Quality.SymbolType.STAR5: cbc.Value = presetComboList[9]; break;
                        case Quality.SymbolType.STAR6: cbc.Value = presetComboList[10]; break;
                        case Quality.SymbolType.MAN: cbc.Value = presetComboList[11]; break;
                        case Quality.SymbolType.WOMAN: cbc.Value = presetComboList[12]; break;
                        case Quality.SymbolType.HOUSE: cbc.Value = presetComboList[13]; break;
                        case Quality.SymbolType.CROSS: cbc.Value = presetComboList[14]; break;
                        case Quality.SymbolType.LONG_CROSS: cbc.Value = presetComboList[15]; break;
                        case Quality.SymbolType.DIAG_CROSS: cbc.Value = presetComboList[16]; break;
                        case Quality.SymbolType.CLOCK: cbc.Value = presetComboList[17]; break;
                        case Quality.SymbolType.FLASH: cbc.Value = presetComboList[18]; break;
                    }
                    row.Cells.Add(cbc);

                    DataGridViewImageCell imgCell = new DataGridViewImageCell();
                    System.Drawing.Image img = null;
                    // The picture comes from one of three sources: the Quality's own file for a
                    // custom image, the ImageError resource when the folder entry is empty, or
                    // otherwise a folder file chosen by row index.
                    if (qualities[i].typeSymbol == Quality.SymbolType.CUSTOM_IMAGE)
                    {
                        try
                        {
                            // The folder and the quality's file name are joined by plain
                            // concatenation, so the folder string must end with a path separator.
                            // The link is kept even when the image cannot be loaded.
                            symbolsLink.Add(qualities[i].symbolURI);
                            img = Image.FromFile(symbolsURI + qualities[i].symbolURI);
                        }
                        catch (Exception) { }
                    }
                    else if(presetSymbolsList[i % presetSymbolsList.Count].Equals(""))
                    {
                        img = (Image)LibDotNet.Properties.Resources.ResourceManager.GetObject("ImageError");
                        symbolsLink.Add("");
                    }
                    else
                    {
                        img = Image.FromFile(presetSymbolsList[i % presetSymbolsList.Count]);
                        // The folder path is recorded even though the combo shows a preset. If the
                        // user switches this row to Custom Image without picking a file,
                        // getQualities returns this file's name.
                        symbolsLink.Add(presetSymbolsList[i % presetSymbolsList.Count]);
                    }
                    if (img != null)
                    {
                        // The cell keeps the image returned by ResizeImage. The loaded image is
                        // disposed, which for Image.FromFile also releases its hold on the file.
                        System.Drawing.Image original = img;
                        img = utils.Symbols.ResizeImage(img, new Size(20, 20));
                        original.Dispose();
                        imgCell.Value = img;
                    }
                    else
                    {
                        // Reached when a custom image failed to load. The cell shows ImageError,
                        // while symbolsLink still holds the requested name.
                        imgCell.Value = utils.Symbols.ResizeImage((Image)LibDotNet.Properties.Resources.ResourceManager.GetObject("ImageError"), new Size(20, 20));
                    }
                    row.Cells.Add(imgCell);
                }

                // Cells were added in column order, so their positions match the four columns.
                qualitiesGridView.Rows.Add(row);
            }
        }

        private void qualitiesGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 0 is read-only, so this dialog is the only way to change the colour, and the
            // dialog opens on the swatch's current colour.
            if (e.ColumnIndex == 0)
             {
                 // Display the palette for choosing another color
                 ColorDialog dlgColor = new ColorDialog();
                 dlgColor.FullOpen = true;
                 dlgColor.Color = qualitiesGridView.Rows[e.RowIndex].Cells[0].Style.BackColor;

                 if (dlgColor.ShowDialog() == DialogResult.OK)
                 {
                     // Sets the new color of the palette
                     DataGridViewCellStyle style = new DataGridViewCellStyle();
                     style.BackColor = dlgColor.Color;
                     style.SelectionBackColor = dlgColor.Color;
                     // A new style object replaces the cell's style; getQualities reads BackColor
                     // from it.
                     qualitiesGridView.Rows[e.RowIndex].Cells[0].Style = style;

                 }
            }
            // The click must land on the picture column of a row whose combo, Cells[e.ColumnIndex
            // - 1] in column 2, shows Custom Image. The visibility test comes first, so the combo
            // cell is read only when symbols are shown.
            if (isSymbolVisible() && e.ColumnIndex == 3 &&
                qualitiesGridView.Rows[e.RowIndex].Cells[e.ColumnIndex - 1].Value.ToString().Equals(presetComboList[0]))
            {
                // FormSymbol gets the folder file list and the folder path. An empty selectedImage
                // after the dialog closes means nothing was chosen, and the row is left unchanged.
                FormSymbol formSymb = new FormSymbol(presetSymbolsList, symbolsURI);
                formSymb.ShowDialog();
                if (!formSymb.selectedImage.Equals(""))
                {
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    style.BackColor = Color.White;
                    style.SelectionBackColor = Color.White;
                    qualitiesGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = style;
                    // The full path returned by the dialog is stored; getQualities later keeps
                    // only the file name.
                    symbolsLink[e.RowIndex] = formSymb.selectedImage;

                    System.Drawing.Image img = System.Drawing.Image.FromFile(formSymb.selectedImage);
                    System.Drawing.Image original = img;
                    img = utils.Symbols.ResizeImage(img, new Size(20, 20));
                    original.Dispose();
                    // Uses the same resize-then-dispose steps as setQualities, and the previous
                    // picture in the cell is simply replaced.
                    qualitiesGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = img;
                }
                // The dialog is disposed whether or not an image was picked.
                formSymb.Dispose();
            }
        }
    }

    /// <summary>
    /// Allows you to display custom palettes.
    /// </summary>
    public class CustomPalette : UserControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private DataGridView dataGrid;
        private DataGridViewTextBoxColumn Column1;
        /// <summary>
        /// Number of colour cells in the single row. The colors getter and the auto-mode last-cell
        /// test rely on it, and setPaletteCount compares against it to find newly added columns.
        /// </summary>
        private int count;
        private ToolTip toolTip;
        /// <summary>
        /// Specifies if the palette uses the automatic mode (allows you to only set the first and last colors of the palette).
        /// </summary>
        public bool isAutoPalette;

        private System.Collections.Generic.List<ColorBox> listColorBox = new System.Collections.Generic.List<ColorBox>();

        /// <summary>
        /// Allows you to create the classical controller for custom palettes.
        ///    
        /// Auto palettes mode is false by default.
        /// </summary>
        public CustomPalette()
        {
            InitializeComponent();
            toolTip = new ToolTip();
            toolTip.ShowAlways = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle alternatingCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            groupBox1 = new GroupBox();
            dataGrid = new DataGridView();
            Column1 = new DataGridViewTextBoxColumn();
            groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dataGrid).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(dataGrid);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(267, 60);
            groupBox1.TabIndex = 4;
            groupBox1.TabStop = false;
            groupBox1.Text = "Choose colors";
            // 
            // dataGrid
            // 
            dataGrid.AllowUserToAddRows = false;
            dataGrid.AllowUserToDeleteRows = false;
            dataGrid.AllowUserToResizeColumns = false;
            dataGrid.AllowUserToResizeRows = false;
            alternatingCellStyle.SelectionBackColor = SystemColors.ActiveCaption;
            dataGrid.AlternatingRowsDefaultCellStyle = alternatingCellStyle;
            dataGrid.BackgroundColor = SystemColors.Control;
            dataGrid.BorderStyle = BorderStyle.None;
            dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGrid.ColumnHeadersVisible = false;
            dataGrid.Columns.AddRange(new DataGridViewColumn[] {
                Column1});
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = SystemColors.ControlText;
            defaultCellStyle.SelectionBackColor = Color.Transparent;
            defaultCellStyle.SelectionForeColor = SystemColors.HighlightText;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            dataGrid.DefaultCellStyle = defaultCellStyle;
            dataGrid.EditMode = DataGridViewEditMode.EditProgrammatically;
            dataGrid.Location = new Point(3, 16);
            dataGrid.Name = "dataGrid";
            dataGrid.ReadOnly = true;
            dataGrid.RowHeadersVisible = false;
            dataGrid.Size = new Size(261, 40);
            dataGrid.TabIndex = 5;
            dataGrid.MouseMove += new MouseEventHandler(dataGrid_MouseMove);
            dataGrid.CellClick += new DataGridViewCellEventHandler(dataGrid_CellClick);
            // 
            // Column1
            // 
            Column1.HeaderText = "Column1";
            Column1.Name = "Column1";
            Column1.ReadOnly = true;
            // 
            // CustomPalette
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(groupBox1);
            this.Name = "CustomPalette";
            this.Size = new Size(267, 65);
            groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dataGrid).EndInit();
            this.ResumeLayout(false);
        }

        private void dataGrid_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // In auto mode only the first cell and the cell at count - 1 open the dialog; clicks
            // on inner cells do nothing.
            if (isAutoPalette)
            {
                if (e.ColumnIndex == 0 || e.ColumnIndex == count - 1)
                {
                    // Display the palette for choosing another color
                    ColorDialog dlgColor = new ColorDialog();
                    dlgColor.FullOpen = true;
                    dlgColor.Color = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor;

                    if (dlgColor.ShowDialog() == DialogResult.OK)
                    {
                        // Sets the new color of the palette
                        DataGridViewCellStyle style = new DataGridViewCellStyle();
                        style.BackColor = dlgColor.Color;
                        style.SelectionBackColor = dlgColor.Color;
                        dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = style;

                        // Sets the automatic colors in the palette with the new colors.
                        Color first = dataGrid.Rows[0].Cells[0].Style.BackColor;
                        // The new endpoints are read back from the cell styles, and createPalette
                        // builds count colours from them. Assigning colors rewrites every cell, so
                        // with count 5 all five cells are repainted from the two chosen ends.
                        Color last = dataGrid.Rows[0].Cells[count - 1].Style.BackColor;
                        this.colors = utils.Colors.createPalette(first, last, count);
                    }
                }
            }
            // This is a separate test rather than an else, but the branch above never changes
            // isAutoPalette, so only one of the two blocks runs per click.
            if (!isAutoPalette)
            {
                // Display the palette for choosing another color
                ColorDialog dlgColor = new ColorDialog();
                dlgColor.FullOpen = true;
                dlgColor.Color = dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.BackColor;

                if (dlgColor.ShowDialog() == DialogResult.OK)
                {
                    // Sets the new color of the palette
                    DataGridViewCellStyle style = new DataGridViewCellStyle();
                    style.BackColor = dlgColor.Color;
                    style.SelectionBackColor = dlgColor.Color;
                    dataGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Style = style;
                }
            }
        }     

        private void dataGrid_MouseMove(object sender, MouseEventArgs e)
        {
            if (isAutoPalette)
            {
                for (int i = 0; i < dataGrid.RowCount; i++)
                {
                    for (int j = 0; j < dataGrid.ColumnCount; j++)
                    {
                        // While auto mode is on, every cell's tooltip is set again on each mouse
                        // move.
                        dataGrid.Rows[i].Cells[j].ToolTipText = "In auto palette mode, you can only change first and last color.";
                    }
                }
            }
        }

        /// <summary>
        /// Changes the size of the "auto" type palette.
        /// </summary>
        /// <param name="count">The new size of the palette.</param>
        public void setPaletteCount(int count)
        {
            listColorBox.Clear();
            // Setting ColumnCount adds or removes grid columns, and RowCount 1 keeps the palette a
            // single row.
            dataGrid.ColumnCount = count;
            dataGrid.RowCount = 1;

            // Only columns beyond the old count get default colours; existing columns keep theirs.
            // Going from 3 to 5 adds cells 3 and 4 as Green and Yellow, and going down just drops
            // the extra columns.
            if (this.count < count)
            {
                for (int i = this.count; i < count; i++)
                {
                    dataGrid.Columns[i].Width = 20;
                    DataGridViewCellStyle color = new DataGridViewCellStyle();
                    color.BackColor = initColorPalette(i);
                    color.SelectionBackColor = initColorPalette(i);
                    dataGrid.Rows[0].Cells[i].Style = color;
                }
            }
            // The new size is recorded last, so the loop above still sees the previous size.
            this.count = count;
        }

        /// <summary>
        /// Initializes the auto palette colors.
        /// </summary>
        /// <param name="indice">The index of the considered element.</param>
        /// <returns>The symbolic color.</returns>
        private Color initColorPalette(int indice)
        {
            // Fixed defaults for the first ten positions; index 5 and every index from 10 up are
            // white.
            switch (indice)
            {
                case 0: return Color.Gray;
                case 1: return Color.Black;
                case 2: return Color.Blue;
                case 3: return Color.Green;
                case 4: return Color.Yellow;
                case 5: return Color.White;
                case 6: return Color.Red;
                case 7: return Color.Pink;
                case 8: return Color.Orange;
                case 9: return Color.OrangeRed;
                default: return Color.White;
            }
        }

        /// <summary>
        /// Allows you to retrieve the colors of the palette.
        /// </summary>
        public List<System.Drawing.Color> colors
        {
            get
            {
                List<Color> colors = new List<Color>();
                // Reads count cells, not the grid's column count.
                for (int i = 0; i < count; i++)
                {
                    colors.Add(dataGrid.Rows[0].Cells[i].Style.BackColor);
                }
                return colors;
            }
            set
            {
                listColorBox.Clear();
                // An empty list only hides the grid. count and the existing cells stay as they
                // were, so the getter still returns the previous colours.
                if (value.Count != 0)
                {
                    dataGrid.Visible = true;
                    dataGrid.ColumnCount = value.Count;
                    dataGrid.RowCount = 1;
                    // count follows the list length, so a later setPaletteCount treats all these
                    // columns as existing and keeps their colours.
                    count = value.Count;
                    for (int i = 0; i < count; i++)
                    {
                        dataGrid.Columns[i].Width = 20;
                        DataGridViewCellStyle color = new DataGridViewCellStyle();
                        color.BackColor = value[i];
                        color.SelectionBackColor = value[i];
                        dataGrid.Rows[0].Cells[i].Style = color;
                    }
                }
                else
                {
                    dataGrid.Visible = false;
                }
            }
        }
    }
}
