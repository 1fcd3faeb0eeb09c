/*
 * Builds one row per numeric data column the roles page chose, taken in the order plain, fill,
 * symbol, portion 1, portion 2, each with a Count, Sum or Mean list preset to Sum. readAgregs
 * spreads the choices into arrays indexed by worksheet column, so init must run first with the
 * selection's column count; columns without a row keep Sum.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DataImport
{
    /// <summary>
    /// Second page of the import wizard: how the values of one area are combined (count, sum or
    /// mean) for each numeric column.
    /// </summary>
    public class AgregPage : UserControl
    {
        public int[] colAgregIdx;
        public string[] colAgregStr;

        private Label helpLabel;
        private Panel agregPanel;
        private List<ComboBox> agregBoxes = new List<ComboBox>();
        /// <summary>
        /// _columns[i] is the worksheet column that agregBoxes[i] sets.
        /// </summary>
        private List<int> _columns = new List<int>();
        private int _columnCount;

        public AgregPage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.helpLabel = new Label();
            this.agregPanel = new Panel();
            this.SuspendLayout();
            this.helpLabel.Location = new Point(8, 8);
            this.helpLabel.Size = new Size(500, 50);
            this.agregPanel.AutoScroll = true;
            this.agregPanel.BorderStyle = BorderStyle.FixedSingle;
            this.agregPanel.Location = new Point(8, 68);
            this.agregPanel.Name = "agregPanel";
            this.agregPanel.Size = new Size(500, 250);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.agregPanel);
            this.Name = "AgregPage";
            this.Size = new Size(520, 330);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One row per numeric column chosen on the first page, summed unless the user says
        /// otherwise.
        /// </summary>
        public void init(ColTypePage page, int columnCount)
        {
            _columnCount = columnCount;
            // Clearing everything lets init run again when the user goes back and forward, without
            // stacking old rows.
            _columns.Clear();
            agregBoxes.Clear();
            agregPanel.Controls.Clear();
            foreach (int[] cols in new int[][] { page.colNumData, page.colFillNumData, page.colSymbNumData, page.colPortionNumData1, page.colPortionNumData2 })
            {
                foreach (int col in cols)
                {
                    Label name = new Label();
                    // Rows are 27 pixels apart, counted over all five arrays: the third row
                    // overall has its label at y = 7 + 54 = 61, its list 3 pixels higher.
                    name.Location = new Point(4, 7 + 27 * _columns.Count);
                    name.Size = new Size(220, 20);
                    name.Text = page.columnName(col);
                    ComboBox box = new ComboBox();
                    box.DropDownStyle = ComboBoxStyle.DropDownList;
                    box.Location = new Point(236, 4 + 27 * _columns.Count);
                    box.Size = new Size(200, 21);
                    // The selected index is later cast to AgregTypes, so these items must stay in
                    // that enum's order.
                    box.Items.AddRange(new object[] { AgregTypes.Count.ToString(), AgregTypes.Sum.ToString(), AgregTypes.Mean.ToString() });
                    box.SelectedIndex = (int)AgregTypes.Sum;
                    agregPanel.Controls.Add(name);
                    agregPanel.Controls.Add(box);
                    agregBoxes.Add(box);
                    _columns.Add(col);
                }
            }
            // Both flags come from readRoles, which must have run.
            helpLabel.Text = (page.needAgregIds || page.needAgregGeo)
                ? "Several rows fall on a same area of the map: choose how their values are combined."
                : "Each row is an area of its own; a count gives 1 an area.";
        }

        /// <summary>
        /// Reads the choices, by worksheet column.
        /// </summary>
        public void readAgregs()
        {
            colAgregIdx = new int[_columnCount];
            colAgregStr = new string[_columnCount];
            for (int c = 0; c < _columnCount; c++)
            {
                colAgregIdx[c] = (int)AgregTypes.Sum;
            }
            for (int i = 0; i < _columns.Count; i++)
            {
                colAgregIdx[_columns[i]] = agregBoxes[i].SelectedIndex;
            }
            for (int c = 0; c < _columnCount; c++)
            {
                // Each name comes from casting the stored index back, so it matches the item text
                // picked.
                colAgregStr[c] = ((AgregTypes)colAgregIdx[c]).ToString();
            }
        }
    }
}
