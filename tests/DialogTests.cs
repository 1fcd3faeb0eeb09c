/*
 * Drives the parameter dialogs, their caption controls and the ribbon against maps that
 * ScenarioTests.make builds for each scenario kind. The constructor loads a licensed add-in
 * through Helpers.licensedAddin, and Dispose clears the engine licence again. Private controls and
 * handlers are reached through Dialogs.field and reflection. Anything that may open a modal window
 * is wrapped in Dialogs.dismiss, so message boxes are closed and their titles checked instead of
 * blocking the run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using DataImport;
using MapInXL;
using MapInXL.ui;
using MapInXL.ui.BarCharts;
using MapInXL.ui.PieCharts;
using MapInXL.ui.Portions;
using MapInXL.ui.QualiFill;
using MapInXL.ui.QualiSymb;
using MapInXL.ui.QuantiFill;
using MapInXL.ui.QuantiSymb;
using MapInXL.vo;
using Xunit;

namespace MapInXL.Tests
{
    public class DialogTests : IDisposable
    {
        public DialogTests()
        {
            Helpers.licensedAddin();
        }

        public void Dispose()
        {
            Helpers.licence(false);
        }

        /// <summary>
        /// Gives each scenario the data columns it needs. Pies and charts use the numeric set.
        /// Qualitative fills call quality with false, while qualitative symbols and the mixed
        /// scenario call it with true; the mixed scenario also adds the fill data. Quantitative
        /// symbols get one numeric column, 2, named People, and portions one column for each of
        /// their two data sets. Any other scenario uses ScenarioTests.fill, and the selection is
        /// thrown away.
        /// </summary>
        static Map make(TypeScenario scenario)
        {
            Selection sel;
            switch (scenario)
            {
                case TypeScenario.PIES:
                case TypeScenario.CHARTS:
                    return ScenarioTests.make(scenario, ScenarioTests.numbers, out sel);
                case TypeScenario.FILL_QUAL:
                    return ScenarioTests.make(scenario, i => ScenarioTests.quality(i, false), out sel);
                case TypeScenario.SYMB_QUAL:
                    return ScenarioTests.make(scenario, i => ScenarioTests.quality(i, true), out sel);
                case TypeScenario.FILL_QUANT_SYMB_QUAL:
                    return ScenarioTests.make(scenario, i => { ScenarioTests.fill(i); ScenarioTests.quality(i, true); }, out sel);
                case TypeScenario.SYMB_QUANT:
                    return ScenarioTests.make(scenario, i => { i.symbNumDataCount = 1; i.colSymbNumData = new[] { 2 }; i.colSymbNumDataStr = new[] { "People" }; }, out sel);
                case TypeScenario.PORTIONS:
                    return ScenarioTests.make(scenario, i =>
                    {
                        i.portionNumData1Count = 1; i.colPortionNumData1 = new[] { 1 }; i.colPortionNumData1Str = new[] { "Income" };
                        i.portionNumData2Count = 1; i.colPortionNumData2 = new[] { 2 }; i.colPortionNumData2Str = new[] { "People" };
                    }, out sel);
                default:
                    return ScenarioTests.make(scenario, ScenarioTests.fill, out sel);
            }
        }

        /// <summary>
        /// Serializes the parameter object for its runtime type, so one string comparison covers
        /// every member XmlSerializer writes.
        /// </summary>
        static string xml(object param)
        {
            StringWriter text = new StringWriter();
            new XmlSerializer(param.GetType()).Serialize(text, param);
            return text.ToString();
        }

        [Fact]
        public void dialogsGiveBackTheParametersTheyLoad()
        {
            Map map;
            // Each entry pairs a parameter object with a factory for its dialog, so the loop below
            // can run every dialog the same way.
            List<KeyValuePair<object, Func<object, ParamCanvas>>> dialogs = new List<KeyValuePair<object, Func<object, ParamCanvas>>>();
            map = make(TypeScenario.CHARTS);
            dialogs.Add(new KeyValuePair<object, Func<object, ParamCanvas>>(map.getBarChartsParam(), p => new BarChartsMain((BarChartsParam)p)));
            map = make(TypeScenario.PIES);
            dialogs.Add(new KeyValuePair<object, Func<object, ParamCanvas>>(map.getPieChartsParam(), p => new PieChartsMain((PieChartsParam)p)));
            map = make(TypeScenario.PORTIONS);
            dialogs.Add(new KeyValuePair<object, Func<object, ParamCanvas>>(map.getPortionsParam(), p => new PortionsMain((PortionsParam)p)));
            map = make(TypeScenario.FILL_QUAL);
            dialogs.Add(new KeyValuePair<object, Func<object, ParamCanvas>>(map.getQualiFillParam(), p => new QualiFillMain((QualiFillParam)p)));
            map = make(TypeScenario.SYMB_QUAL);
            dialogs.Add(new KeyValuePair<object, Func<object, ParamCanvas>>(map.getQualiSymbParam(), p => new QualiSymbMain((QualiSymbParam)p)));
            map = make(TypeScenario.SYMB_QUANT);
            dialogs.Add(new KeyValuePair<object, Func<object, ParamCanvas>>(map.getQuantiSymbParam(), p => new QuantiSymbMain((QuantiSymbParam)p)));
            map = make(TypeScenario.FILL_QUANT);
            dialogs.Add(new KeyValuePair<object, Func<object, ParamCanvas>>(map.getQuantiFillParam(), p => new QuantiFillMain((QuantiFillParam)p)));

            foreach (KeyValuePair<object, Func<object, ParamCanvas>> dialog in dialogs)
            {
                // The snapshot is taken before the dialog is built. Building it loads the
                // parameters into its controls, and OK stores them back. An equal snapshot
                // afterwards shows that this round trip changes nothing.
                string before = xml(dialog.Key);
                ParamCanvas canvas = dialog.Value(dialog.Key);
                canvas.okBtn_Click(canvas, EventArgs.Empty);
                Assert.Equal(DialogResult.OK, canvas.DialogResult);
                Assert.Equal(before, xml(dialog.Key));
            }
        }

        [Fact]
        public void fillingPalettesColourTheQualities()
        {
            QualiFillMain dialog = new QualiFillMain(make(TypeScenario.FILL_QUAL).getQualiFillParam());
            FillColors colors = Dialogs.field<FillColors>(dialog, "colorsCtrl");

            // Palette 0 colours the two qualities of this map with the two listed colours, in
            // order.
            colors.paletteBox.SelectedIndex = 0;
            Assert.Equal(new[] { System.Drawing.Color.FromArgb(229, 229, 229).ToArgb(), System.Drawing.Color.FromArgb(0, 0, 0).ToArgb() },
                colors.qualities.ConvertAll(q => q.color.ToArgb()).ToArray());

            // A custom palette is selected as index 7 of the palette box. Its colours go to the
            // qualities in order, and each quality also takes the colour's name, so the second one
            // becomes Blue.
            dialog.selectCustomPalette(new List<System.Drawing.Color> { System.Drawing.Color.Red, System.Drawing.Color.Blue });
            Assert.Equal(7, colors.paletteBox.SelectedIndex);
            Assert.Equal(System.Drawing.Color.Blue.ToArgb(), colors.qualities[1].color.ToArgb());
            Assert.Equal("Blue", colors.qualities[1].name);
        }

        [Fact]
        public void valuesThatDoNotParseAreRefused()
        {
            // A height that is not a number makes OK show a single "Invalid parameters" message
            // and leaves DialogResult other than OK. The portions dialog below behaves the same
            // for its value box.
            BarChartsMain bars = new BarChartsMain(make(TypeScenario.CHARTS).getBarChartsParam());
            Dialogs.field<BarChartsSize>(bars, "sizeCtrl").heightBox.Text = "tall";
            Assert.Equal(new[] { "Invalid parameters" }, Dialogs.dismiss(() => bars.okBtn_Click(bars, EventArgs.Empty)).ToArray());
            Assert.NotEqual(DialogResult.OK, bars.DialogResult);

            PortionsMain portions = new PortionsMain(make(TypeScenario.PORTIONS).getPortionsParam());
            Dialogs.field<QuantiSymbSize>(portions, "sizeCtrl").valueBox.Text = "much";
            Assert.Equal(new[] { "Invalid parameters" }, Dialogs.dismiss(() => portions.okBtn_Click(portions, EventArgs.Empty)).ToArray());
            Assert.NotEqual(DialogResult.OK, portions.DialogResult);

            // The symbol size is checked in a private Validating handler, invoked by reflection. A
            // bad entry shows the message, and both the box text and symbolSize fall back to 30.
            QuantiSymbMain symbols = new QuantiSymbMain(make(TypeScenario.SYMB_QUANT).getQuantiSymbParam());
            TextBox size = Dialogs.field<TextBox>(symbols.symbolsCtrl, "sizeBox");
            size.Text = "big";
            Assert.Equal(new[] { "Invalid parameters" }, Dialogs.dismiss(() =>
                symbols.symbolsCtrl.GetType().GetMethod("sizeBox_Validating", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(symbols.symbolsCtrl, new object[] { size, new System.ComponentModel.CancelEventArgs() })).ToArray());
            Assert.Equal("30", size.Text);
            Assert.Equal(30, symbols.symbolsCtrl.symbolSize);
        }

        [Fact]
        public void captionStatusesFollowTheirBoxes()
        {
            // In this caption control, the title and size boxes follow showCaptionBox, and the
            // size box is also disabled while auto-size is on. Unchecking show disables the title
            // and font controls as well.
            PortionsMain portions = new PortionsMain(make(TypeScenario.PORTIONS).getPortionsParam());
            MapInXL.ui.PieCharts.Caption caption = Dialogs.field<MapInXL.ui.PieCharts.Caption>(portions, "captionCtrl");
            caption.showCaptionBox.Checked = true;
            caption.captionAutoSizeBox.Checked = false;
            Assert.True(caption.captionTitleText.Enabled);
            Assert.True(caption.captionSizeText.Enabled);
            caption.captionAutoSizeBox.Checked = true;
            Assert.False(caption.captionSizeText.Enabled);
            caption.showCaptionBox.Checked = false;
            Assert.False(caption.captionTitleText.Enabled);
            Assert.False(caption.captionFontCombo.Enabled);

            QuantiSymbMain symbols = new QuantiSymbMain(make(TypeScenario.SYMB_QUANT).getQuantiSymbParam());
            MapInXL.ui.QuantiFill.Caption symbolCaption = Dialogs.field<MapInXL.ui.QuantiFill.Caption>(symbols, "captionCtrl");
            // With auto precision off, turning the caption off and on again must re-enable the
            // precision box. Turning auto precision on disables it again.
            symbolCaption.captionPrecAutoBox.Checked = false;
            symbolCaption.showCaptionBox.Checked = false;
            symbolCaption.showCaptionBox.Checked = true;
            Assert.True(symbolCaption.captionPrecBefore.Enabled);
            symbolCaption.captionPrecAutoBox.Checked = true;
            Assert.False(symbolCaption.captionPrecBefore.Enabled);
        }

        [Fact]
        public void theCaptionStepsCountAddsARow()
        {
            PieChartsParam param = make(TypeScenario.PIES).getPieChartsParam();
            int steps = param.captionStepsValues.Count;
            PieChartsMain pies = new PieChartsMain(param);

            // Raising the step count by one and pressing OK must add exactly one entry to the
            // parameter's step values.
            Dialogs.field<MapInXL.ui.PieCharts.Caption>(pies, "captionCtrl").captionStepCount = steps + 1;
            pies.okBtn_Click(pies, EventArgs.Empty);

            Assert.Equal(steps + 1, param.captionStepsValues.Count);
        }

        [Fact]
        public void aChosenCustomSymbolKeepsItsFileName()
        {
            QualiSymbParam param = make(TypeScenario.SYMB_QUAL).getQualiSymbParam();
            QualiSymbMain dialog = new QualiSymbMain(param);
            com.aldaza.controls.QualitiesGrid grid = Dialogs.field<com.aldaza.controls.QualitiesGrid>(Dialogs.field<MapInXL.ui.QualiSymb.Symbols>(dialog, "symbolsCtrl"), "qualitiesGrid");
            // Column 2 of the first row holds the symbol type. Clicking column 3 of that row opens
            // a modal symbol picker.
            grid.qualitiesGridView.Rows[0].Cells[2].Value = "Custom Image";
            string chosen = null;

            Dialogs.dismiss(() => grid.GetType().GetMethod("qualitiesGridView_CellClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(grid, new object[] { grid.qualitiesGridView, new DataGridViewCellEventArgs(3, 0) }), form =>
            {
                // BeginInvoke runs the choice on the picker's message loop after the timer handler
                // has returned. Returning true stops dismiss from closing the picker itself. The
                // second item's text is kept, so it can be compared with the URI that OK stores.
                form.BeginInvoke((Action)(() =>
                {
                    ListViewItem item = Dialogs.field<ListView>(form, "listViewSymbols").Items[1];
                    item.Selected = true;
                    chosen = item.Text;
                    Dialogs.field<Button>(form, "buttonOK").PerformClick();
                }));
                return true;
            });
            dialog.okBtn_Click(dialog, EventArgs.Empty);

            Assert.Equal(Param.SymbolType.CUSTOM_IMAGE, param.symbols[0]);
            Assert.Equal(chosen, param.symbolURIs[0]);
        }

        [Fact]
        public void applyRedrawsTheActiveMap()
        {
            // The map's shape is captured first, so the test can check that apply replaces it with
            // a new one. captionPrecAfter is set on the parameters directly to show that values
            // outside the size tab survive an apply.
            Map map = make(TypeScenario.CHARTS);
            Microsoft.Office.Interop.Excel.Shape before = map.control;
            map.getBarChartsParam().captionPrecAfter = 3;
            BarChartsMain bars = new BarChartsMain(map.getBarChartsParam());
            Dialogs.field<BarChartsSize>(bars, "sizeCtrl").heightBox.Text = "44";

            bars.applyBtn_Click(bars, EventArgs.Empty);

            string height;
            // Apply must write the new height to the map engine under Charts/bar_height, as well
            // as to the parameter object.
            Assert.True(map.mapAX.getValue("Charts", "bar_height", out height));
            Assert.Equal("44", height);
            Assert.Equal(44, map.getBarChartsParam().height);
            Assert.Equal(3, map.getBarChartsParam().captionPrecAfter);
            Assert.NotSame(before, map.control);
        }

        [Fact]
        public void theRibbonShowsTheActiveMapsGroupAndOpensItsDialogs()
        {
            // The ribbon shows only the groups that match the active map's scenario. For a bar
            // chart map, Charts is visible and Pies is hidden, and the caption toggle mirrors
            // showCaption.
            RibbonMapinxl ribbon = Globals.MapinxlAddin.mainRibbon;
            Map map = make(TypeScenario.CHARTS);
            Assert.True(ribbon.groupCharts.Visible);
            Assert.False(ribbon.groupPies.Visible);
            Assert.Equal(map.getBarChartsParam().showCaption, ribbon.chartsCaptionToggle.Checked);

            // The assertions expect showCaption to start true. One click must write "F" to
            // prj_show_caption and clear the parameter.
            ribbon.chartsCaptionToggle.PerformClick();
            string shown;
            Assert.True(map.mapAX.getValue("Charts", "prj_show_caption", out shown));
            Assert.Equal("F", shown);
            Assert.False(map.getBarChartsParam().showCaption);

            Assert.Equal(new[] { "Bar Charts" }, Dialogs.dismiss(() => ((Microsoft.Office.Tools.Ribbon.RibbonButton)ribbon.groupCharts.Items[0]).PerformClick()).ToArray());

            // Making a mixed map switches the visible groups to quantitative fill and qualitative
            // symbols, and hides Charts.
            make(TypeScenario.FILL_QUANT_SYMB_QUAL);
            Assert.True(ribbon.groupQuantiFill.Visible);
            Assert.True(ribbon.groupQualiSymb.Visible);
            Assert.False(ribbon.groupCharts.Visible);
        }
    }
}
