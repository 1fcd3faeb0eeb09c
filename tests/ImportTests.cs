/*
 * Tests the import step that turns a grid of selected cells into one result table per role and
 * tab-separated data files. Each test fills a DataImpInfos saying which column plays which role
 * and gives it to a DataImp. It then calls computeData directly, or getData, which opens the
 * import wizard. Dialogs.dismiss either closes the wizard or drives it through its pages. Results
 * are read from imp.result, which holds one DataTable per role, and from the files listed in
 * imp.dataFiles.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using DataImport;
using MapInXL.ui;
using MapInXL.vo;
using Xunit;

namespace MapInXL.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// Shared by every test; the selection helper binds the cells to this geography.
        /// </summary>
        static Geogr states = new Geogr(TypeGeogr.USA_BY_STATES);

        static Selection selection(string[,] cells)
        {
            return new Selection(states, cells);
        }

        /// <summary>
        /// Turns each row into "id=value" and sorts the lines, so assertions do not depend on row
        /// order; a row with a blank id shows as "=C".
        /// </summary>
        static string[] rows(DataTable table)
        {
            string[] lines = new string[table.Rows.Count];
            for (int i = 0; i < lines.Length; i++)
            {
                lines[i] = table.Rows[i][0] + "=" + table.Rows[i][1];
            }
            Array.Sort(lines);
            return lines;
        }

        /// <summary>
        /// Matches stateCells: a header row, ids in column 0 typed as states, and one column for
        /// each of four roles. Column 2 ("Kind") serves both the plain role and the
        /// qualitative-fill role. The expected results show rows that share a state being merged
        /// into one entry.
        /// </summary>
        static DataImpInfos statesInfos()
        {
            DataImpInfos infos = new DataImpInfos();
            infos.hasHeader = true;
            infos.colIdIdx = 0; infos.colIdStr = "Id"; infos.colIdType = ColTypePage.wizDatImpColTypeStates;
            infos.numDataCount = 1; infos.colNumData = new[] { 2 }; infos.colNumDataStr = new[] { "Kind" };
            infos.fillNumDataCount = 1; infos.colFillNumData = new[] { 1 }; infos.colFillNumDataStr = new[] { "Pop" };
            infos.symbNumDataCount = 1; infos.colSymbNumData = new[] { 3 }; infos.colSymbNumDataStr = new[] { "Area" };
            infos.fillQualDataCount = 1; infos.colFillQualData = new[] { 2 }; infos.colFillQualDataStr = new[] { "Kind" };
            infos.needAgregIds = true;
            infos.mapTable = "USA_states";
            infos.colAgregIdx = new[] { 1, 1, 0, 2 };
            return infos;
        }

        /// <summary>
        /// After the header come four rows: "Texas" and " tx-north " are both expected to end up as
        /// TX despite the spaces and case, "ca" as CA, and the last row has no id.
        /// </summary>
        static readonly string[,] stateCells = {
            { "Id", "Pop", "Kind", "Area" },
            { "Texas", "10", "A", "5" },
            { " tx-north ", "20", "B", "7" },
            { "ca", "6", "A", "1" },
            { "", "3", "C", "2" } };

        [Fact]
        public void computeDataBuildsOneTablePerRoleWithSumsCountsAndMeans()
        {
            DataImp imp = new DataImp(statesInfos());

            Assert.Equal(ErrorCodes.SUCCESS, imp.computeData(selection(stateCells)));
            Assert.Equal(new[] { "NumData1", "FillNumData1", "SymbNumData1", "FillQualData1" },
                new[] { imp.result.Tables[0].TableName, imp.result.Tables[1].TableName, imp.result.Tables[2].TableName, imp.result.Tables[3].TableName });
            // Worked figures: Kind holds letters, and TX gets 2 from its two rows; Pop sums
            // 10+20=30; Area averages (5+7)/2=6; the qualitative table keeps one row per distinct
            // value, including C from the id-less row.
            Assert.Equal(new[] { "CA=1", "TX=2" }, rows(imp.result.Tables["NumData1"]));
            Assert.Equal(new[] { "CA=6", "TX=30" }, rows(imp.result.Tables["FillNumData1"]));
            Assert.Equal(new[] { "CA=1", "TX=6" }, rows(imp.result.Tables["SymbNumData1"]));
            Assert.Equal(new[] { "=C", "CA=A", "TX=A", "TX=B" }, rows(imp.result.Tables["FillQualData1"]));

            DataFiles files = imp.dataFiles;
            Assert.Equal(new[] { "Kind" }, files.numDataHeaders.ToArray());
            Assert.Single(files.numDataFiles);
            Assert.Null(files.symbQualDataFile);
            // The file holds a header line and one line per state, three lines in all, so the
            // id-less row is left out of the file although it appears in the qualitative table.
            string[] lines = File.ReadAllLines(files.fillNumDataFile.URI);
            Assert.Equal("Id\tPop", lines[0]);
            Assert.Equal(3, lines.Length);
            Assert.Contains("TX\t30", lines);
        }

        [Fact]
        public void areasRollUpIntoTheMapThroughTheDatabase()
        {
            DataImpInfos infos = new DataImpInfos();
            infos.colIdIdx = 0; infos.colIdStr = "County"; infos.colIdType = "Counties";
            infos.fillNumDataCount = 1; infos.colFillNumData = new[] { 1 }; infos.colFillNumDataStr = new[] { "Jobs" };
            infos.needAgregGeo = true; infos.agregFromTable = "USA_counties"; infos.mapTable = "USA_states";
            infos.colAgregIdx = new[] { 1, 1 };
            DataImp imp = new DataImp(infos);

            // The first two county codes are expected to roll up into CA (100+50=150) and the
            // third into TX; the 99999 row appears in no result.
            Assert.Equal(ErrorCodes.SUCCESS, imp.computeData(selection(new[,] { { "06037", "100" }, { "06073", "50" }, { "48201", "30" }, { "99999", "7" } })));
            Assert.Equal(new[] { "CA=150", "TX=30" }, rows(imp.result.Tables["FillNumData1"]));
        }

        [Fact]
        public void aSelectionNarrowerThanTheColumnsIsRefused()
        {
            DataImpInfos infos = statesInfos();
            // Column 4 lies past the last index of a four-column selection, so computeData is
            // expected to refuse before building any table.
            infos.colSymbNumData = new[] { 4 };
            DataImp imp = new DataImp(infos);

            Assert.Equal(ErrorCodes.BAD_INIT, imp.computeData(selection(stateCells)));
            Assert.Null(imp.result);
        }

        [Fact]
        public void cancelledWizardResetsTheSettings()
        {
            DataImpInfos infos = statesInfos();
            infos.portionNumData1Count = 1; infos.colPortionNumData1 = new[] { 1 }; infos.colPortionNumData1Str = new[] { "Pop" };
            DataImp imp = new DataImp(infos);
            ErrorCodes code = ErrorCodes.NONE;

            // Dismissed without a handler, the wizard makes getData return CANCEL, and the roles
            // preset in infos are expected to be cleared.
            Dialogs.dismiss(() => code = imp.getData(states, TypeScenario.FILL_QUANT, selection(stateCells)));

            Assert.Equal(ErrorCodes.CANCEL, code);
            Assert.False(imp.WizardOK);
            Assert.Equal(0, imp.dataImpInfos.fillNumDataCount);
            Assert.Null(imp.dataImpInfos.colFillNumData);
            Assert.Equal("", imp.dataImpInfos.mapTable);
            Assert.Null(imp.dataImpInfos.colAgregIdx);
            // Even after the reset, computeData on the same cells still reports success.
            Assert.Equal(ErrorCodes.SUCCESS, imp.computeData(selection(stateCells)));
        }

        [Fact]
        public void wizardRolesGiveTheDataFiles()
        {
            DataImp imp = new DataImp();
            ErrorCodes code = ErrorCodes.NONE;
            Selection sel = selection(stateCells);

            // The handler returns false for any form that is not the wizard. For the wizard it
            // queues the clicks with BeginInvoke, so they run on the form's thread after the
            // handler returns true.
            System.Collections.Generic.List<string> dialogs = Dialogs.dismiss(() => code = imp.getData(states, TypeScenario.FILL_QUANT_SYMB_QUANT, sel), form =>
            {
                DataWizard wizard = form as DataWizard;
                if (wizard == null)
                {
                    return false;
                }
                wizard.BeginInvoke((Action)(() =>
                {
                    ColTypePage page = (ColTypePage)wizard.Pages[0];
                    page.hasHeadersBox.Checked = true;
                    System.Collections.Generic.List<ComboBox> roles = Dialogs.field<System.Collections.Generic.List<ComboBox>>(page, "roleBoxes");
                    // Role choices: column 1 (Pop) becomes the symbol quantity, then column 0
                    // becomes the state ids and column 3 (Area) the fill quantity.
                    roles[1].SelectedItem = "SymbNumData";
                    Dialogs.click(wizard, "nextButton_Click");
                    roles[0].SelectedItem = "States";
                    roles[3].SelectedItem = "FillNumData";
                    Dialogs.click(wizard, "nextButton_Click");
                    Dialogs.click(wizard, "nextButton_Click");
                    Dialogs.field<Button>(wizard, "okButton").PerformClick();
                }));
                return true;
            });

            // The wizard's title is expected twice.
            Assert.Equal(new[] { "Import data", "Import data" }, dialogs.ToArray());
            Assert.Equal(ErrorCodes.SUCCESS, code);
            Assert.True(imp.dataImpInfos.needAgregIds);
            Assert.Equal("Pop", imp.dataImpInfos.colSymbNumDataStr[0]);
            // Fill file: Area 5+7=12 for TX. Symbol file: Pop 10+20=30. Both quantities are summed
            // here, unlike the mean the direct test expects for Area.
            Assert.Contains("TX\t12", File.ReadAllLines(imp.dataFiles.fillNumDataFile.URI));
            Assert.Contains("TX\t30", File.ReadAllLines(imp.dataFiles.symbNumDataFile.URI));
        }
    }
}
