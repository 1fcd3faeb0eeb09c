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
        private DataGridView agregGrid;
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewComboBoxColumn agregColumn;
        private List<int> _columns = new List<int>();
        private int _columnCount;

        public AgregPage()
        {
            InitializeComponent();
            foreach (AgregTypes agreg in new AgregTypes[] { AgregTypes.Count, AgregTypes.Sum, AgregTypes.Mean })
            {
                agregColumn.Items.Add(agreg.ToString());
            }
        }

        private void InitializeComponent()
        {
            this.helpLabel = new Label();
            this.agregGrid = new DataGridView();
            this.nameColumn = new DataGridViewTextBoxColumn();
            this.agregColumn = new DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)this.agregGrid).BeginInit();
            this.SuspendLayout();
            this.helpLabel.Location = new Point(8, 8);
            this.helpLabel.Size = new Size(500, 50);
            this.nameColumn.HeaderText = "Column";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.Width = 220;
            this.agregColumn.HeaderText = "Values of a same area";
            this.agregColumn.Width = 200;
            this.agregGrid.AllowUserToAddRows = false;
            this.agregGrid.AllowUserToDeleteRows = false;
            this.agregGrid.RowHeadersVisible = false;
            this.agregGrid.Columns.AddRange(new DataGridViewColumn[] { this.nameColumn, this.agregColumn });
            this.agregGrid.Location = new Point(8, 68);
            this.agregGrid.Name = "agregGrid";
            this.agregGrid.Size = new Size(500, 250);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.agregGrid);
            this.Name = "AgregPage";
            this.Size = new Size(520, 330);
            ((System.ComponentModel.ISupportInitialize)this.agregGrid).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One row per numeric column chosen on the first page, summed unless the user says
        /// otherwise.
        /// </summary>
        public void init(ColTypePage page, int columnCount)
        {
            _columnCount = columnCount;
            _columns.Clear();
            agregGrid.Rows.Clear();
            foreach (int[] cols in new int[][] { page.colNumData, page.colFillNumData, page.colSymbNumData, page.colPortionNumData1, page.colPortionNumData2 })
            {
                foreach (int col in cols)
                {
                    _columns.Add(col);
                    agregGrid.Rows.Add(page.columnName(col), AgregTypes.Sum.ToString());
                }
            }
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
                colAgregIdx[_columns[i]] = (int)Enum.Parse(typeof(AgregTypes), (string)agregGrid.Rows[i].Cells[1].Value);
            }
            for (int c = 0; c < _columnCount; c++)
            {
                colAgregStr[c] = ((AgregTypes)colAgregIdx[c]).ToString();
            }
        }
    }
}
