/*
 * Tests each map scenario end to end and the XML persistence of the parameter classes. make
 * imports four columns of state data with a header (ids, two numbers and a quality), lets a role
 * setter choose which columns fill which roles, and asks MapsManager for the scenario's map. Each
 * test then checks the engine's file paths and the defaults of the matching parameter object.
 * ParamXmlTests serialize parameter objects to text in memory and back, comparing colours as ARGB
 * values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Xml.Serialization;
using DataImport;
using MapInXL;
using MapInXL.ui;
using MapInXL.vo;
using Xunit;

namespace MapInXL.Tests
{
    public class ScenarioTests : IDisposable
    {
        /// <summary>
        /// Each test starts with the add-in unlocked, and Dispose locks it again.
        /// </summary>
        public ScenarioTests()
        {
            Helpers.licensedAddin();
        }

        public void Dispose()
        {
            Helpers.licence(false);
        }

        /// <summary>
        /// Three states with two numbers and a quality, imported with the roles the test gives,
        /// then made into the scenario's map.
        /// </summary>
        internal static Map make(TypeScenario scenario, Action<DataImpInfos> roles, out Selection selection)
        {
            DataImpInfos infos = new DataImpInfos();
            infos.hasHeader = true;
            infos.colIdIdx = 0; infos.colIdStr = "State"; infos.colIdType = "GeoCodes";
            // The role setter runs after the id settings and before DataImp reads infos, so it
            // adds roles on top of column 0 being the id.
            roles(infos);
            // Header row, then TX, CA, NY: Income 10/30/50 in column 1, People 100/200/300 in
            // column 2, Party Red/Blue/Blue in column 3.
            selection = new Selection(new Geogr(TypeGeogr.USA_BY_STATES), new object[,] {
                { "State", "Income", "People", "Party" }, { "TX", 10, 100, "Red" }, { "CA", 30, 200, "Blue" }, { "NY", 50, 300, "Blue" } });
            DataImp imp = new DataImp(infos);
            Assert.Equal(ErrorCodes.SUCCESS, imp.computeData(selection));
            selection.dataFiles = imp.dataFiles;
            Map map = MapsManager.getInstance().createMap(scenario, selection, new GlobalParam());
            Assert.NotNull(map);
            Assert.Same(map, MapsManager.getInstance().activeMap);
            return map;
        }

        static string value(Map map, string module, string tag)
        {
            string v;
            Assert.True(map.mapAX.getValue(module, tag, out v));
            return v;
        }

        /// <summary>
        /// Both number columns as plain data, used by the pie and bar chart tests.
        /// </summary>
        internal static void numbers(DataImpInfos i)
        {
            i.numDataCount = 2; i.colNumData = new[] { 1, 2 }; i.colNumDataStr = new[] { "Income", "People" };
        }

        internal static void fill(DataImpInfos i)
        {
            i.fillNumDataCount = 1; i.colFillNumData = new[] { 1 }; i.colFillNumDataStr = new[] { "Income" };
        }

        /// <summary>
        /// Column 3 goes either to qualitative symbols or to qualitative filling, never both in one
        /// call.
        /// </summary>
        internal static void quality(DataImpInfos i, bool forSymbols)
        {
            if (forSymbols) { i.symbQualDataCount = 1; i.colSymbQualData = new[] { 3 }; i.colSymbQualDataStr = new[] { "Party" }; }
            else { i.fillQualDataCount = 1; i.colFillQualData = new[] { 3 }; i.colFillQualDataStr = new[] { "Party" }; }
        }

        [Fact]
        public void quantitativeFilling()
        {
            Selection sel;
            Map map = make(TypeScenario.FILL_QUANT, fill, out sel);

            Assert.Equal(RibbonMapinxl.ETATS.QUANTIFILLFOCUS, map.associatedState);
            Assert.Equal(sel.dataFiles.fillNumDataFile.URI, value(map, "FillNumData", "path"));
            // Five classes over 10 to 50 in steps of 8.
            Assert.Equal(new double[] { 18, 26, 34, 42 }, map.getQuantiFillParam().autoThresholds.ToArray());
            Assert.Equal("arial regular", map.getQuantiFillParam().captionFont);
        }

        [Fact]
        public void quantitativeSymbols()
        {
            Selection sel;
            Map map = make(TypeScenario.SYMB_QUANT, i => { i.symbNumDataCount = 1; i.colSymbNumData = new[] { 2 }; i.colSymbNumDataStr = new[] { "People" }; }, out sel);

            Assert.Equal(sel.dataFiles.symbNumDataFile.URI, value(map, "SymbNumData", "path"));
            Assert.Equal(30, map.getQuantiSymbParam().symbolSize);
            Assert.Equal(Color.FromArgb(0x33, 0x66, 0xcc).ToArgb(), map.getQuantiSymbParam().positiveColor.ToArgb());
        }

        [Fact]
        public void pieCharts()
        {
            Selection sel;
            Map map = make(TypeScenario.PIES, numbers, out sel);

            // Two series fill PiesData1 and PiesData2, PiesData3 keeps an empty path, and
            // series_nb matches the count.
            Assert.Equal(sel.dataFiles.numDataFiles[1].URI, value(map, "PiesData2", "path"));
            Assert.Equal("", value(map, "PiesData3", "path"));
            Assert.Equal("2", value(map, "Pies", "series_nb"));
            Assert.Equal("F", value(map, "Pies", "prj_is_auto_strings"));
            PieChartsParam p = map.getPieChartsParam();
            Assert.Equal(new[] { "Income", "People" }, p.dataNames.ToArray());
            Assert.Equal(2, p.colors.Count);
            Assert.Equal(new double[] { 10, 50, 100 }, p.captionStepsValues.ToArray());
        }

        [Fact]
        public void qualitativeFilling()
        {
            Selection sel;
            Map map = make(TypeScenario.FILL_QUAL, i => quality(i, false), out sel);

            Assert.Equal(sel.dataFiles.fillQualDataFile.URI, value(map, "FillQual" + "Data", "path"));
            QualiFillParam p = map.getQualiFillParam();
            // Qualities appear in first-seen order: Red from TX, then Blue; NY's second Blue adds
            // none.
            Assert.Equal(new[] { "Red", "Blue" }, p.qualities.ToArray());
            Assert.Equal(new[] { 0xe4, 0x37 }, new int[] { p.colors[0].R, p.colors[1].R });
        }

        [Fact]
        public void qualitativeSymbols()
        {
            Selection sel;
            Map map = make(TypeScenario.SYMB_QUAL, i => quality(i, true), out sel);

            Assert.Equal(sel.dataFiles.symbQualDataFile.URI, value(map, "SymbQualData", "path"));
            QualiSymbParam p = map.getQualiSymbParam();
            Assert.Equal(new[] { "Red", "Blue" }, p.qualities.ToArray());
            // Each quality gets its own default symbol: a circle, then a square.
            Assert.Equal(new[] { Param.SymbolType.CIRCLE, Param.SymbolType.SQUARE }, p.symbols.ToArray());
        }

        [Fact]
        public void barCharts()
        {
            Selection sel;
            Map map = make(TypeScenario.CHARTS, numbers, out sel);

            Assert.Equal(sel.dataFiles.numDataFiles[0].URI, value(map, "ChartsData1", "path"));
            Assert.Equal("F", value(map, "Charts", "prj_is_auto_strings"));
            BarChartsParam p = map.getBarChartsParam();
            Assert.Equal(new[] { "Income", "People" }, p.qualities.ToArray());
            Assert.Equal(30, p.height);
        }

        [Fact]
        public void quantitativeFillingWithQualitativeSymbols()
        {
            Selection sel;
            Map map = make(TypeScenario.FILL_QUANT_SYMB_QUAL, i => { fill(i); quality(i, true); }, out sel);

            Assert.Equal(sel.dataFiles.fillNumDataFile.URI, value(map, "FillNumData", "path"));
            Assert.Equal(sel.dataFiles.symbQualDataFile.URI, value(map, "SymbQualData", "path"));
            Assert.Equal(5, map.getQuantiFillParam().classesCount);
            // Two qualities give two symbol colours next to the five fill classes.
            Assert.Equal(2, map.getQualiSymbParam().colors.Count);
        }

        [Fact]
        public void portions()
        {
            Selection sel;
            Map map = make(TypeScenario.PORTIONS, i =>
            {
                i.portionNumData1Count = 1; i.colPortionNumData1 = new[] { 1 }; i.colPortionNumData1Str = new[] { "Income" };
                i.portionNumData2Count = 1; i.colPortionNumData2 = new[] { 2 }; i.colPortionNumData2Str = new[] { "People" };
            }, out sel);

            // Portions take one column for each of two parts: Income as part 1 and People as part
            // 2.
            Assert.Equal(sel.dataFiles.portionNumData2File.URI, value(map, "PortionData2", "path"));
            Assert.Equal("F", value(map, "Sectors", "prj_is_auto_strings"));
            PortionsParam p = map.getPortionsParam();
            Assert.Equal(new[] { "Income", "People" }, p.dataNames.ToArray());
            Assert.Equal(0xd9, p.data2Color.R);
        }
    }

    public class ParamXmlTests
    {
        /// <summary>
        /// Serializes to a string and back in memory, so no file is involved.
        /// </summary>
        static T roundTrip<T>(T param)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter text = new StringWriter();
            serializer.Serialize(text, param);
            return (T)serializer.Deserialize(new StringReader(text.ToString()));
        }

        /// <summary>
        /// Colours are compared with ToArgb throughout, because Color equality also checks the
        /// name, so Color.Green would not equal an ARGB-built copy.
        /// </summary>
        static readonly Color red = Color.FromArgb(200, 10, 20), blue = Color.FromArgb(1, 2, 250);

        [Fact]
        public void barChartColoursComeBack()
        {
            BarChartsParam p = new BarChartsParam();
            p.colors = new List<Color> { red, blue };
            // The list is set through colors and read back through Colors after deserializing.
            Assert.Equal(new[] { red.ToArgb(), blue.ToArgb() }, roundTrip(p).Colors.ConvertAll(c => c.ToArgb()).ToArray());
        }

        [Fact]
        public void qualitativeFillingColoursComeBack()
        {
            QualiFillParam p = new QualiFillParam();
            p.colors = new List<Color> { red, blue };
            Assert.Equal(new[] { red.ToArgb(), blue.ToArgb() }, roundTrip(p).Colors.ConvertAll(c => c.ToArgb()).ToArray());
        }

        [Fact]
        public void quantitativeSymbolColoursComeBack()
        {
            QuantiSymbParam p = new QuantiSymbParam();
            p.borderColor = red; p.positiveColor = blue; p.negativeColor = Color.Green;
            QuantiSymbParam back = roundTrip(p);
            // Each of the three single colours is checked separately.
            Assert.Equal(new[] { red.ToArgb(), blue.ToArgb(), Color.Green.ToArgb() }, new[] { back.borderColor.ToArgb(), back.positiveColor.ToArgb(), back.negativeColor.ToArgb() });
        }

        [Fact]
        public void portionColoursComeBack()
        {
            PortionsParam p = new PortionsParam();
            p.data1Color = red; p.data2Color = blue; p.borderColor = Color.Black;
            PortionsParam back = roundTrip(p);
            Assert.Equal(new[] { red.ToArgb(), blue.ToArgb(), Color.Black.ToArgb() }, new[] { back.data1Color.ToArgb(), back.data2Color.ToArgb(), back.borderColor.ToArgb() });
        }

        [Fact]
        public void colourListsOfTheNewParametersComeBack()
        {
            QuantiFillParam fill = new QuantiFillParam();
            fill.colors = new List<Color> { red, blue };
            PieChartsParam pies = new PieChartsParam();
            pies.colors = new List<Color> { blue };
            QualiSymbParam symbols = new QualiSymbParam();
            symbols.colors = new List<Color> { red };

            // These three classes are read back through colors itself.
            Assert.Equal(blue.ToArgb(), roundTrip(fill).colors[1].ToArgb());
            Assert.Equal(blue.ToArgb(), roundTrip(pies).colors[0].ToArgb());
            Assert.Equal(red.ToArgb(), roundTrip(symbols).colors[0].ToArgb());
        }
    }
}
