// Stand-in for an Excel worksheet and its ranges (Microsoft.Office.Interop.Excel), kept in a
// Windows Forms grid.
using System;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        internal DataGridView grid = new DataGridView();
        private Application _application;
        private Shapes _shapes;

        internal Worksheet(Application application)
        {
            _application = application;
            _shapes = new Shapes(this);
            grid.Dock = DockStyle.Fill;
            grid.AllowUserToAddRows = false;
            // The sheet has only 26 columns and 200 rows, far fewer than Excel's. set adds rows as
            // needed, but a column past Z fails.
            grid.ColumnCount = 26;
            grid.RowCount = 200;
            for (int c = 0; c < 26; c++)
            {
                grid.Columns[c].Name = ((char)('A' + c)).ToString();
                grid.Columns[c].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            for (int r = 0; r < grid.RowCount; r++)
            {
                grid.Rows[r].HeaderCell.Value = (r + 1).ToString();
            }
        }

        public Application Application
        {
            get { return _application; }
        }

        public Shapes Shapes
        {
            get { return _shapes; }
        }

        /// <summary>
        /// The range at an address such as "B2" or "A1:C10".
        /// </summary>
        public Range get_Range(string address)
        {
            // Only plain addresses work here. An address with "$", such as "$A$1", a name, or a
            // comma-separated list throws or is misread, whereas Excel accepts all of them.
            string[] corners = address.ToUpperInvariant().Split(':');
            int[] first = cell(corners[0]);
            int[] last = corners.Length > 1 ? cell(corners[1]) : first;
            return new Range(this, Math.Min(first[0], last[0]), Math.Min(first[1], last[1]), Math.Max(first[0], last[0]), Math.Max(first[1], last[1]));
        }

        private static int[] cell(string name)
        {
            int col = 0, i = 0;
            while (i < name.Length && char.IsLetter(name[i]))
            {
                col = col * 26 + (name[i] - 'A' + 1);
                i++;
            }
            return new int[] { int.Parse(name.Substring(i)), col };
        }

        internal Range selection()
        {
            int top = int.MaxValue, left = int.MaxValue, bottom = 0, right = 0;
            foreach (DataGridViewCell c in grid.SelectedCells)
            {
                top = Math.Min(top, c.RowIndex + 1);
                left = Math.Min(left, c.ColumnIndex + 1);
                bottom = Math.Max(bottom, c.RowIndex + 1);
                right = Math.Max(right, c.ColumnIndex + 1);
            }
            // With no cell selected this gives null, whereas Excel always has at least the active
            // cell selected.
            return bottom == 0 ? null : new Range(this, top, left, bottom, right);
        }

        internal object get(int row, int col)
        {
            object v = grid.Rows[row - 1].Cells[col - 1].Value;
            return v == null || v.ToString().Length == 0 ? null : v;
        }

        internal void set(int row, int col, object value)
        {
            while (grid.RowCount < row)
            {
                grid.RowCount++;
            }
            // Values are stored as text, so 2.5 reads back as a string, where Excel would return a
            // double.
            grid.Rows[row - 1].Cells[col - 1].Value = value == null ? null : Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        }
    }

    public class Range
    {
        private Worksheet _sheet;
        private int _top, _left, _bottom, _right;

        internal Range(Worksheet sheet, int top, int left, int bottom, int right)
        {
            _sheet = sheet;
            _top = top;
            _left = left;
            _bottom = bottom;
            _right = right;
        }

        /// <summary>
        /// One cell's value, or for several cells a two-dimensional array indexed from 1.
        /// </summary>
        public object Value2
        {
            get
            {
                if (_top == _bottom && _left == _right)
                {
                    return _sheet.get(_top, _left);
                }
                object[,] values = (object[,])Array.CreateInstance(typeof(object), new int[] { _bottom - _top + 1, _right - _left + 1 }, new int[] { 1, 1 });
                for (int r = _top; r <= _bottom; r++)
                {
                    for (int c = _left; c <= _right; c++)
                    {
                        values[r - _top + 1, c - _left + 1] = _sheet.get(r, c);
                    }
                }
                return values;
            }
            set
            {
                object[,] values = value as object[,];
                for (int r = _top; r <= _bottom; r++)
                {
                    for (int c = _left; c <= _right; c++)
                    {
                        _sheet.set(r, c, values == null ? value : values[values.GetLowerBound(0) + r - _top, values.GetLowerBound(1) + c - _left]);
                    }
                }
            }
        }

        public void Select()
        {
            _sheet.grid.ClearSelection();
            for (int r = _top; r <= _bottom; r++)
            {
                for (int c = _left; c <= _right; c++)
                {
                    _sheet.grid.Rows[r - 1].Cells[c - 1].Selected = true;
                }
            }
        }
    }
}
