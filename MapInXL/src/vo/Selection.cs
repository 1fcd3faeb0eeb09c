using System;

namespace MapInXL.vo
{
    /// <summary>
    /// The worksheet cells a map is made from, with its geography and, once imported, the data
    /// files of the map.
    /// </summary>
    public class Selection
    {
        private string[,] _dataStr;
        private Geogr _geogr;
        private DataImport.DataFiles _dataFiles;

        /// <summary>
        /// The cells' values as text, rows then columns, from 0.
        /// </summary>
        public string[,] dataStr
        {
            get { return _dataStr; }
        }

        public Geogr geogr
        {
            get { return _geogr; }
        }

        /// <summary>
        /// The data files of the map, set by a successful import.
        /// </summary>
        public DataImport.DataFiles dataFiles
        {
            get { return _dataFiles; }
            set { _dataFiles = value; }
        }

        /// <summary>
        /// values is a range's Value2: one cell's value, or a two-dimensional array.
        /// </summary>
        public Selection(Geogr geogr, object values)
        {
            _geogr = geogr;
            object[,] cells = values as object[,];
            if (cells == null)
            {
                _dataStr = new string[,] { { Convert.ToString(values) } };
                return;
            }
            int rows = cells.GetLength(0), cols = cells.GetLength(1);
            int row0 = cells.GetLowerBound(0), col0 = cells.GetLowerBound(1);
            _dataStr = new string[rows, cols];
            for (int r = 0; r < rows; r++)
            {
                for (int c = 0; c < cols; c++)
                {
                    _dataStr[r, c] = Convert.ToString(cells[row0 + r, col0 + c]);
                }
            }
        }
    }
}
