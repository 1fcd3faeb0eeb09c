using System;
using System.Data;
using System.IO;
using System.Text;
using MapInXL.vo;

namespace MapInXL.Tools
{
    /// <summary>
    /// A temporary file holding bytes (a map) or a table (the engine's data file), for the engine
    /// that reads files by path.
    /// </summary>
    public class TempFile
    {
        private string _uri;

        /// <summary>
        /// The file's path.
        /// </summary>
        public string URI
        {
            get { return _uri; }
        }

        public TempFile(byte[] content, TypeExtension extension)
        {
            _uri = newPath(extension);
            File.WriteAllBytes(_uri, content);
        }

        /// <summary>
        /// Writes the table as a header line of the column names, then one tab-separated line per
        /// row.
        /// </summary>
        public TempFile(DataTable table, TypeExtension extension)
        {
            StringBuilder text = new StringBuilder();
            string[] cells = new string[table.Columns.Count];
            for (int c = 0; c < cells.Length; c++)
            {
                cells[c] = table.Columns[c].ColumnName;
            }
            text.Append(string.Join("\t", cells)).Append("\r\n");
            foreach (DataRow row in table.Rows)
            {
                for (int c = 0; c < cells.Length; c++)
                {
                    cells[c] = Convert.ToString(row[c]);
                }
                text.Append(string.Join("\t", cells)).Append("\r\n");
            }
            _uri = newPath(extension);
            File.WriteAllText(_uri, text.ToString(), Encoding.UTF8);
        }

        private static string newPath(TypeExtension extension)
        {
            string path = Path.GetTempFileName();
            if (extension != TypeExtension.NULL)
            {
                File.Delete(path);
                path = Path.ChangeExtension(path, extension.ToString().ToLowerInvariant());
            }
            return path;
        }
    }
}
