/*
 * Tests the map lifecycle inside a running spreadsheet host: creating a map from imported data,
 * sending changed parameters to the engine, saving and reopening a workbook, the ribbon state and
 * the failure path. Each test unlocks the add-in in the constructor, imports three states with
 * imported and asks MapsManager for a map. Values are then read back both from the parameter
 * objects and from the engine through mapAX.getValue. NewMapTests runs the same flow from the
 * ribbon button, answering each dialog in turn. Dispose switches the licence off.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DataImport;
using MapInXL;
using MapInXL.ui;
using MapInXL.vo;
using Xunit;
using Excel = Microsoft.Office.Interop.Excel;

namespace MapInXL.Tests
{
    public class MapTests : IDisposable
    {
        /// <summary>
        /// The host application from ExcelEventManager, used for the active sheet and workbook.
        /// </summary>
        Excel.Application app;

        public MapTests()
        {
            Helpers.licensedAddin();
            app = ExcelEventManager.getInstance().app;
        }

        public void Dispose()
        {
            Helpers.licence(false);
        }

        /// <summary>
        /// A selection of three states imported for the filling (column 1) and the symbols
        /// (column 2).
        /// </summary>
        static Selection imported(Geogr geogr, bool withSymbols)
        {
            // No header row: TX, CA and NY carry 10, 30, 50 for filling and 100, 200, 300 for
            // symbols.
            DataImpInfos infos = new DataImpInfos();
            infos.colIdIdx = 0; infos.colIdStr = "State"; infos.colIdType = "GeoCodes";
            infos.fillNumDataCount = 1; infos.colFillNumData = new[] { 1 }; infos.colFillNumDataStr = new[] { "Income" };
            if (withSymbols)
            {
                infos.symbNumDataCount = 1; infos.colSymbNumData = new[] { 2 }; infos.colSymbNumDataStr = new[] { "People" };
            }
            Selection selection = new Selection(geogr, new object[,] { { "TX", 10, 100 }, { "CA", 30, 200 }, { "NY", 50, 300 } });
            DataImp imp = new DataImp(infos);
            Assert.Equal(ErrorCodes.SUCCESS, imp.computeData(selection));
            // The files computeData wrote are attached to the selection, so the map's data paths
            // can be compared with them.
            selection.dataFiles = imp.dataFiles;
            return selection;
        }

        /// <summary>
        /// Fails the test if getValue returns false for the module and tag.
        /// </summary>
        static string value(Map map, string module, string tag)
        {
            string v;
            Assert.True(map.mapAX.getValue(module, tag, out v));
            return v;
        }

        [Fact]
        public void newMapLinksItsFilesAndReadsItsParametersBack()
        {
            Geogr geogr = new Geogr(TypeGeogr.USA_BY_STATES);
            Selection selection = imported(geogr, true);
            Map map = MapsManager.getInstance().createMap(TypeScenario.FILL_QUANT_SYMB_QUANT, selection, new GlobalParam());

            // Fill and symbol roles together give the dual map type, which becomes active and puts
            // the ribbon into its dual state.
            Assert.IsType<QuantiSymbQuantiFillMap>(map);
            Assert.Same(map, MapsManager.getInstance().activeMap);
            Assert.Equal(RibbonMapinxl.ETATS.DUALQUANTIFOCUS, Globals.MapinxlAddin.mainRibbon.state);
            // Each module's path in the engine points at the geography's files or at the files
            // from the import.
            Assert.Equal(geogr.dataVxfFile.URI, value(map, "MapData", "path"));
            Assert.Equal(geogr.decoVxfFile.URI, value(map, "MapDeco", "path"));
            Assert.Equal(selection.dataFiles.fillNumDataFile.URI, value(map, "FillNumData", "path"));
            Assert.Equal(selection.dataFiles.symbNumDataFile.URI, value(map, "SymbNumData", "path"));

            QuantiFillParam fill = map.getQuantiFillParam();
            Assert.Equal(5, fill.classesCount);
            // Default five classes over 10, 30, 50: the range 10 to 50 split into five steps of 8
            // gives 18, 26, 34, 42.
            Assert.Equal(new double[] { 18, 26, 34, 42 }, fill.autoThresholds.ToArray());
            Assert.Equal(5, fill.colors.Count);
            Assert.Equal("arial regular", fill.captionFont);
            Assert.Equal(Param.CaptionText.FROMTO, fill.captionText);
            Assert.Equal(30, map.getQuantiSymbParam().symbolSize);
            Assert.Equal(new double[] { -125, 25, -75, 55 }, new[] { map.bounds.left, map.bounds.bottom, map.bounds.right, map.bounds.top });
            // The map appears as a shape on the active sheet; Cast is the list helper defined
            // below.
            Assert.Contains(map.control, ((Excel.Worksheet)app.ActiveSheet).Shapes.Cast());
        }

        [Fact]
        public void changedParametersGoToTheEngineAndComeBack()
        {
            Map map = MapsManager.getInstance().createMap(TypeScenario.FILL_QUANT_SYMB_QUANT, imported(new Geogr(TypeGeogr.USA_BY_STATES), true), new GlobalParam());
            Excel.Shape before = map.control;
            QuantiFillParam fill = map.getQuantiFillParam();
            fill.classesCount = 2;
            fill.captionTitle = "Income";
            fill.captionFont = "times new roman bold";
            map.getQuantiSymbParam().positiveColor = System.Drawing.Color.FromArgb(0, 128, 0);

            // invalidateMap(true) is expected to push the edited parameters to the engine and read
            // them back.
            map.invalidateMap(true);

            Assert.Equal("2", value(map, "Quantification", "class_nb"));
            // The font text is rewritten into the engine's family/face form.
            Assert.Equal("family:Times New Roman-face:Bold", value(map, "FillNum", "caption_font"));
            // Two classes over 10 to 50 leave one threshold at the midpoint, 30.
            Assert.Equal(new double[] { 30 }, map.getQuantiFillParam().autoThresholds.ToArray());
            Assert.Equal("Income", map.getQuantiFillParam().captionTitle);
            Assert.Equal(128, map.getQuantiSymbParam().positiveColor.G);
            // The map is redrawn into a new shape, and the old one is gone from the sheet.
            Assert.NotSame(before, map.control);
            Assert.DoesNotContain(before, ((Excel.Worksheet)app.ActiveSheet).Shapes.Cast());
        }

        [Fact]
        public void mapsComeBackWithTheWorkbook()
        {
            Map map = MapsManager.getInstance().createMap(TypeScenario.FILL_QUANT_SYMB_QUANT, imported(new Geogr(TypeGeogr.USA_BY_STATES), true), new GlobalParam());
            map.getQuantiFillParam().captionTitle = "Saved title";
            map.getQuantiFillParam().colors[0] = System.Drawing.Color.FromArgb(1, 2, 3);
            map.getQuantiSymbParam().symbolValue = 250;
            map.globalParam.mapSizer.width = 300;
            string file = Path.Combine(Helpers.tempDir(), "book.xlsx");
            int maps = MapsManager.getInstance().maps.Count;

            // Saving and reopening is expected to rebuild the maps from what the workbook stores,
            // as new Map objects, without adding to the count.
            app.ActiveWorkbook.SaveAs(file);
            app.Workbooks.Open(file);

            Map back = MapsManager.getInstance().activeMap;
            Assert.NotSame(map, back);
            Assert.Equal(maps, MapsManager.getInstance().maps.Count);
            Assert.Equal("Saved title", back.getQuantiFillParam().captionTitle);
            Assert.Equal(3, back.getQuantiFillParam().colors[0].B);
            Assert.Equal(250, back.getQuantiSymbParam().symbolValue);
            Assert.Equal("Saved title", value(back, "FillNum", "prj_title_string"));
            // The stored width of 300 is applied to the new shape, and the sheet ends with one
            // shape per map counted before saving.
            Assert.Equal(300, back.control.Width);
            Assert.Equal(maps, ((Excel.Worksheet)app.ActiveSheet).Shapes.Count);
        }

        [Fact]
        public void theRibbonShowsTheOpenedMapsCaption()
        {
            Map map = MapsManager.getInstance().createMap(TypeScenario.FILL_QUANT_SYMB_QUANT, imported(new Geogr(TypeGeogr.USA_BY_STATES), true), new GlobalParam());
            map.getQuantiFillParam().showCaption = false;
            string file = Path.Combine(Helpers.tempDir(), "caption.xlsx");

            app.ActiveWorkbook.SaveAs(file);
            app.Workbooks.Open(file);

            Assert.False(MapsManager.getInstance().activeMap.getQuantiFillParam().showCaption);
            // The ribbon toggle follows showCaption of the reopened active map.
            Assert.False(Globals.MapinxlAddin.mainRibbon.quantiFillCaptionToggle.Checked);
        }

        [Fact]
        public void aFailingConfigurationIsToldAndLeavesNoMap()
        {
            Map active = MapsManager.getInstance().activeMap;
            int shapes = ((Excel.Worksheet)app.ActiveSheet).Shapes.Count;
            Map map = null;

            // The dual scenario is requested with no symbol data. The expected outcome is a null
            // map, one error dialog, and the previous active map and shape count left unchanged.
            List<string> dialogs = Dialogs.dismiss(() => map = MapsManager.getInstance().createMap(TypeScenario.FILL_QUANT_SYMB_QUANT, imported(new Geogr(TypeGeogr.USA_BY_STATES), false), new GlobalParam()));

            Assert.Null(map);
            Assert.Equal(new[] { "MapInXL error" }, dialogs.ToArray());
            Assert.Same(active, MapsManager.getInstance().activeMap);
            Assert.Equal(shapes, ((Excel.Worksheet)app.ActiveSheet).Shapes.Count);
        }
    }

    static class ShapesExtensions
    {
        /// <summary>
        /// Copies the COM shapes collection into a list so xUnit's Contains can search it.
        /// </summary>
        public static List<Excel.Shape> Cast(this Excel.Shapes shapes)
        {
            List<Excel.Shape> list = new List<Excel.Shape>();
            foreach (Excel.Shape shape in shapes)
            {
                list.Add(shape);
            }
            return list;
        }
    }
}

namespace MapInXL.Tests
{
    using System.Windows.Forms;

    public class NewMapTests : IDisposable
    {
        public void Dispose()
        {
            Helpers.licence(false);
        }

        /// <summary>
        /// The ribbon's "New map" as a user goes through it: a built-in map, a scenario, the
        /// roles of the selected cells, then the map on the sheet.
        /// </summary>
        [Fact]
        public void newMapFromTheRibbonPlacesTheMapOnTheSheet()
        {
            // Data with a header goes into A1:B4 and is selected, so the ribbon's New map works on
            // that range.
            MapinxlAddin addin = Helpers.licensedAddin();
            Excel.Worksheet sheet = (Excel.Worksheet)ExcelEventManager.getInstance().app.ActiveSheet;
            sheet.get_Range("A1:B4").Value2 = new object[,] { { "State", "Income" }, { "TX", 10 }, { "CA", 30 }, { "NY", 50 } };
            sheet.get_Range("A1:B4").Select();
            int shapes = sheet.Shapes.Count;

            List<string> dialogs = Dialogs.dismiss(() => addin.mainRibbon.newMapButton.PerformClick(), form =>
            {
                // Each dialog is answered after it is shown: item 2 of the geography list, item 0
                // of the scenarios, then the wizard roles GeoCodes and FillNumData on the first
                // two columns. The OK button's field name differs between the wizard and the other
                // forms.
                form.BeginInvoke((Action)(() =>
                {
                    if (form is FormGeogr)
                    {
                        Dialogs.field<ListView>(form, "listViewGeogr").Items[2].Selected = true;
                    }
                    else if (form is FormScenario)
                    {
                        Dialogs.field<ListView>(form, "listViewScenarios").Items[0].Selected = true;
                    }
                    else
                    {
                        DataWizard wizard = (DataWizard)form;
                        ColTypePage page = (ColTypePage)wizard.Pages[0];
                        page.hasHeadersBox.Checked = true;
                        List<ComboBox> roles = Dialogs.field<List<ComboBox>>(page, "roleBoxes");
                        roles[0].SelectedItem = "GeoCodes";
                        roles[1].SelectedItem = "FillNumData";
                        Dialogs.click(wizard, "nextButton_Click");
                        Dialogs.click(wizard, "nextButton_Click");
                    }
                    Dialogs.field<Button>(form, form is DataWizard ? "okButton" : "buttonOK").PerformClick();
                }));
                return true;
            });

            // Three dialogs come in order; with only a fill role the map is the single fill type,
            // and one shape is added.
            Assert.Equal(new[] { "Choose a Geographic level", "Choose a scenario", "Import data" }, dialogs.ToArray());
            Map map = MapsManager.getInstance().activeMap;
            Assert.IsType<QuantiFillMap>(map);
            Assert.Equal(-75, map.bounds.right);
            Assert.Equal(new double[] { 18, 26, 34, 42 }, map.getQuantiFillParam().autoThresholds.ToArray());
            Assert.Equal(shapes + 1, sheet.Shapes.Count);
        }
    }
}
