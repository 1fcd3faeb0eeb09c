/*
 * Builds one row per column of the selection, each with a list of roles: Ignore, then the id kinds
 * the map accepts, then the data kinds the scenario needs. readRoles requires exactly one id
 * column and a column for each needed data kind, then fills the public fields with column indexes
 * and names per kind, the id kind and whether rows must be combined by id or rolled up from a
 * finer table. init must run before readRoles and columnName; the header box renames the rows
 * whenever it changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MapInXL.ui;
using MapInXL.vo;

namespace DataImport
{
    /// <summary>
    /// First page of the import wizard: the role of each column of the selection (the ids, of
    /// which kind, and the data the scenario maps), and whether the first row holds headers.
    /// </summary>
    public class ColTypePage : UserControl
    {
        /// <summary>
        /// colIdType holds a role's ToString, so this text must equal the name of
        /// ColumnTypes.States.
        /// </summary>
        public const string wizDatImpColTypeStates = "States";

        public CheckBox hasHeadersBox;
        private Panel columnsPanel;
        private List<Label> nameLabels = new List<Label>();
        private List<ComboBox> roleBoxes = new List<ComboBox>();
        private Label helpLabel;

        private Geogr _geogr;
        private TypeScenario _scenario;
        /// <summary>
        /// Its dataStr holds the cell texts, rows by columns; row 0 is the header row when the box
        /// is checked.
        /// </summary>
        private Selection _selection;

        /// <summary>
        /// The fields below are set by readRoles; AgregPage.init reads the numeric column arrays
        /// and the two flags.
        /// </summary>
        public int colIdIdx;
        public string colIdStr = "";
        public string colIdType = "";
        public int numDataCount;
        public int fillNumDataCount;
        public int symbNumDataCount;
        public int qualDataCount;
        public int fillQualDataCount;
        public int symbQualDataCount;
        public int portionNumData1Count;
        public int portionNumData2Count;
        /// <summary>
        /// Each colX array holds worksheet column indexes from left to right, and colXStr their
        /// names at the same positions.
        /// </summary>
        public int[] colNumData;
        public string[] colNumDataStr;
        public int[] colFillNumData;
        public string[] colFillNumDataStr;
        public int[] colSymbNumData;
        public string[] colSymbNumDataStr;
        public int[] colQualData;
        public string[] colQualDataStr;
        public int[] colFillQualData;
        public string[] colFillQualDataStr;
        public int[] colSymbQualData;
        public string[] colSymbQualDataStr;
        public int[] colPortionNumData1;
        public string[] colPortionNumData1Str;
        public int[] colPortionNumData2;
        public string[] colPortionNumData2Str;
        public bool needAgregIds;
        public bool needAgregGeo;
        /// <summary>
        /// The map's table name; agregFromTable names the finer table the ids belong to, or is ""
        /// when the ids are the map's own.
        /// </summary>
        public string mapTable = "";
        public string agregFromTable = "";

        /// <summary>
        /// The kinds of data each scenario maps; each must be given a column.
        /// </summary>
        private static ColumnTypes[] dataRoles(TypeScenario scenario)
        {
            // PIES and CHARTS both take NumData; any scenario not listed needs no data, so only
            // the id column is then required.
            switch (scenario)
            {
                case TypeScenario.FILL_QUANT: return new ColumnTypes[] { ColumnTypes.FillNumData };
                case TypeScenario.SYMB_QUANT: return new ColumnTypes[] { ColumnTypes.SymbNumData };
                case TypeScenario.PIES: return new ColumnTypes[] { ColumnTypes.NumData };
                case TypeScenario.FILL_QUAL: return new ColumnTypes[] { ColumnTypes.FillQualData };
                case TypeScenario.SYMB_QUAL: return new ColumnTypes[] { ColumnTypes.SymbQualData };
                case TypeScenario.CHARTS: return new ColumnTypes[] { ColumnTypes.NumData };
                case TypeScenario.FILL_QUANT_SYMB_QUANT: return new ColumnTypes[] { ColumnTypes.FillNumData, ColumnTypes.SymbNumData };
                case TypeScenario.FILL_QUANT_SYMB_QUAL: return new ColumnTypes[] { ColumnTypes.FillNumData, ColumnTypes.SymbQualData };
                case TypeScenario.PORTIONS: return new ColumnTypes[] { ColumnTypes.PortionNumData1, ColumnTypes.PortionNumData2 };
                default: return new ColumnTypes[0];
            }
        }

        /// <summary>
        /// The kinds of ids a map takes, with the level they are areas of: the map's own codes,
        /// or finer areas rolled up into the map's.
        /// </summary>
        private static Dictionary<ColumnTypes, string> idKinds(string mapTable)
        {
            Dictionary<ColumnTypes, string> kinds = new Dictionary<ColumnTypes, string>();
            // GeoCodes maps to the map's own table, so choosing it never asks for a geographic
            // rollup.
            kinds.Add(ColumnTypes.GeoCodes, mapTable);
            // Only the USA_states and USA_counties maps offer more id kinds; any other map offers
            // GeoCodes alone.
            if (mapTable == "USA_states")
            {
                // States also maps to the map's own table: state ids need rows combined by name,
                // not a rollup.
                kinds.Add(ColumnTypes.States, "USA_states");
                kinds.Add(ColumnTypes.Counties, "USA_counties");
                kinds.Add(ColumnTypes.ZIP3, "USA_ZIP3");
                kinds.Add(ColumnTypes.ZIP5, "USA_ZIP5");
            }
            else if (mapTable == "USA_counties")
            {
                kinds.Add(ColumnTypes.Counties, "USA_counties");
                kinds.Add(ColumnTypes.ZIP5, "USA_ZIP5");
            }
            return kinds;
        }

        public ColTypePage()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.helpLabel = new Label();
            this.hasHeadersBox = new CheckBox();
            this.columnsPanel = new Panel();
            this.SuspendLayout();
            this.helpLabel.Location = new Point(8, 8);
            this.helpLabel.Size = new Size(500, 30);
            this.helpLabel.Text = "Give each column of the selection its role: one column of ids, and the data to map.";
            this.hasHeadersBox.AutoSize = true;
            this.hasHeadersBox.Location = new Point(8, 40);
            this.hasHeadersBox.Name = "hasHeadersBox";
            this.hasHeadersBox.Text = "The first row holds the column headers";
            this.hasHeadersBox.CheckedChanged += new EventHandler(hasHeadersBox_CheckedChanged);
            this.columnsPanel.AutoScroll = true;
            this.columnsPanel.BorderStyle = BorderStyle.FixedSingle;
            this.columnsPanel.Location = new Point(8, 68);
            this.columnsPanel.Name = "columnsPanel";
            this.columnsPanel.Size = new Size(500, 250);
            this.Controls.Add(this.helpLabel);
            this.Controls.Add(this.hasHeadersBox);
            this.Controls.Add(this.columnsPanel);
            this.Name = "ColTypePage";
            this.Size = new Size(520, 330);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One row per column of the selection, offering the ids the map takes and the data of
        /// the scenario.
        /// </summary>
        public void init(Geogr geogr, TypeScenario scenario, Selection selection)
        {
            _geogr = geogr;
            _scenario = scenario;
            _selection = selection;
            mapTable = DataImpDB.enum2mapIds[(int)geogr.typeGeogr];
            // Ignore comes first, so every column starts ignored at index 0; roles are read back
            // by their text, not their position.
            List<string> roles = new List<string>();
            roles.Add(ColumnTypes.Ignore.ToString());
            foreach (ColumnTypes kind in idKinds(mapTable).Keys)
            {
                roles.Add(kind.ToString());
            }
            foreach (ColumnTypes role in dataRoles(scenario))
            {
                roles.Add(role.ToString());
            }
            columnsPanel.Controls.Clear();
            nameLabels.Clear();
            roleBoxes.Clear();
            // GetLength(1) is the column count; column c sits at y = 7 + 27c, so the fourth (c =
            // 3) is at 88.
            for (int c = 0; c < selection.dataStr.GetLength(1); c++)
            {
                Label name = new Label();
                name.Location = new Point(4, 7 + 27 * c);
                name.Size = new Size(220, 20);
                name.Text = columnName(c);
                ComboBox box = new ComboBox();
                box.DropDownStyle = ComboBoxStyle.DropDownList;
                box.Location = new Point(236, 4 + 27 * c);
                box.Size = new Size(200, 21);
                box.Items.AddRange(roles.ToArray());
                // Index 0 is Ignore, so on a fresh page the user must pick every role.
                box.SelectedIndex = 0;
                columnsPanel.Controls.Add(name);
                columnsPanel.Controls.Add(box);
                nameLabels.Add(name);
                roleBoxes.Add(box);
            }
        }

        /// <summary>
        /// The header of the column when the first row holds headers, else its number.
        /// </summary>
        public string columnName(int col)
        {
            // A blank header falls back like no header: column index 2 gives "Column 3".
            string header = hasHeadersBox.Checked ? _selection.dataStr[0, col].Trim() : "";
            return header.Length > 0 ? header : "Column " + (col + 1);
        }

        private void hasHeadersBox_CheckedChanged(object sender, EventArgs e)
        {
            // nameLabels[c] belongs to column c, so each label is rebuilt through columnName; the
            // aggregation page's labels are built later from the same names.
            for (int c = 0; c < nameLabels.Count; c++)
            {
                nameLabels[c].Text = columnName(c);
            }
        }

        private ColumnTypes role(int col)
        {
            // This parse holds because init fills each list with ColumnTypes names only.
            return (ColumnTypes)Enum.Parse(typeof(ColumnTypes), (string)roleBoxes[col].SelectedItem);
        }

        /// <summary>
        /// Collects the columns whose role is kind, left to right, and hands their names back in
        /// the same order.
        /// </summary>
        private int[] columnsOf(ColumnTypes kind, out string[] names)
        {
            List<int> cols = new List<int>();
            List<string> colNames = new List<string>();
            for (int c = 0; c < roleBoxes.Count; c++)
            {
                if (role(c) == kind)
                {
                    cols.Add(c);
                    colNames.Add(columnName(c));
                }
            }
            names = colNames.ToArray();
            return cols.ToArray();
        }

        /// <summary>
        /// Reads the roles into the page's settings; answers what is missing, or "" when the
        /// roles are complete.
        /// </summary>
        public string readRoles()
        {
            Dictionary<ColumnTypes, string> kinds = idKinds(mapTable);
            List<int> ids = new List<int>();
            for (int c = 0; c < roleBoxes.Count; c++)
            {
                // Any id kind counts, so two columns of different id kinds are also refused.
                if (kinds.ContainsKey(role(c)))
                {
                    ids.Add(c);
                }
            }
            if (ids.Count != 1)
            {
                return "Choose one column of ids.";
            }
            // Each needed kind needs one column at least; several are accepted, such as several
            // NumData columns for CHARTS.
            foreach (ColumnTypes needed in dataRoles(_scenario))
            {
                string[] names;
                if (columnsOf(needed, out names).Length == 0)
                {
                    return "Choose a column for " + needed + ".";
                }
            }
            // Nothing is written until every check passes, so a refused call leaves the previous
            // settings in place.
            colIdIdx = ids[0];
            colIdStr = columnName(colIdIdx);
            colIdType = role(colIdIdx).ToString();
            colNumData = columnsOf(ColumnTypes.NumData, out colNumDataStr);
            colFillNumData = columnsOf(ColumnTypes.FillNumData, out colFillNumDataStr);
            colSymbNumData = columnsOf(ColumnTypes.SymbNumData, out colSymbNumDataStr);
            colQualData = columnsOf(ColumnTypes.QualData, out colQualDataStr);
            colFillQualData = columnsOf(ColumnTypes.FillQualData, out colFillQualDataStr);
            colSymbQualData = columnsOf(ColumnTypes.SymbQualData, out colSymbQualDataStr);
            colPortionNumData1 = columnsOf(ColumnTypes.PortionNumData1, out colPortionNumData1Str);
            colPortionNumData2 = columnsOf(ColumnTypes.PortionNumData2, out colPortionNumData2Str);
            numDataCount = colNumData.Length;
            fillNumDataCount = colFillNumData.Length;
            symbNumDataCount = colSymbNumData.Length;
            qualDataCount = colQualData.Length;
            fillQualDataCount = colFillQualData.Length;
            symbQualDataCount = colSymbQualData.Length;
            portionNumData1Count = colPortionNumData1.Length;
            portionNumData2Count = colPortionNumData2.Length;

            // Example: on a states map, ZIP5 ids give "USA_ZIP5", unlike "USA_states", so
            // needAgregGeo is true; GeoCodes or States give the map's table and leave
            // agregFromTable empty.
            agregFromTable = kinds[role(colIdIdx)];
            needAgregGeo = agregFromTable != mapTable;
            if (!needAgregGeo)
            {
                agregFromTable = "";
            }
            // state names are turned into codes, so several rows can give a same state
            needAgregIds = colIdType == wizDatImpColTypeStates;
            return "";
        }
    }
}
