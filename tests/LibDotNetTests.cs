/*
 * Tests the lower-level library the add-in rests on: the binary vector map loader, the engine
 * wrapper with its licence gate, the language string tables, a cipher round trip, polygon
 * geometry, projection registration and the symbols grid. Files are written to fresh temporary
 * folders from Helpers. Tests that need the engine switch the licence on and off through
 * Helpers.licence. Shared state is put back where the tests touch it: the licence in Dispose and
 * the language by switching back to "en".
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using com.aldaza.cdax;
using com.aldaza.controls;
using com.aldaza.crypto;
using com.aldaza.data;
using com.aldaza.local;
using com.aldaza.proj;
using com.aldaza.structs;
using com.aldaza.vectObj;
using Xunit;

namespace MapInXL.Tests
{
    public class VxfTests
    {
        /// <summary>
        /// Bounds left, bottom, right, top of -10, -5, 20, 15; two entities given an id and a name
        /// each, and one point P1 at (3.5, 4.5).
        /// </summary>
        static byte[] sample()
        {
            return Helpers.vxf(-10, -5, 20, 15,
                new[] { new object[] { "TX", "Texas", 0, 0 }, new object[] { "CA", "California", 2, 0 } },
                new[] { new object[] { "P1", 3.5, 4.5 } });
        }

        [Fact]
        public void loadReadsEntitiesNamesIdsAndBounds()
        {
            string path = Path.Combine(Helpers.tempDir(), "m.vxf");
            File.WriteAllBytes(path, sample());
            Vxf vxf = new Vxf();

            // buildIdNames runs after load, and idnames is read from it below.
            Assert.True(vxf.load(path));
            vxf.buildIdNames();

            Assert.Equal(new double[] { -10, -5, 20, 15 }, new[] { vxf.Left, vxf.Bottom, vxf.Right, vxf.Top });
            Assert.Equal(3, vxf.entities.Count);
            Assert.Equal("TX", ((VxfEntity)vxf.entities[0]).id);
            Assert.Equal("California", vxf.vectList[1].name);
            // The second entity is expected to load as a polyline of five points.
            Assert.Equal(5, ((VxfEntityPolyline)vxf.entities[1]).wpoints.Count);
            Assert.True(vxf.vectList[2].isPoint());
            Assert.Equal(3.5, ((VxfEntityPoint)vxf.entities[2]).pos.x);
            Assert.Equal("Texas", vxf.idnames["TX"]);
            // P1 was given no name, so its entry maps to the empty string.
            Assert.Equal("", vxf.idnames["P1"]);
            // After recalcBounds the list's right edge is expected at 3.5, the point's x, not at
            // the 20 given in the file's bounds.
            vxf.vectList.recalcBounds();
            Assert.Equal(3.5, vxf.vectList.listBounds.topRight.x);

            VxfEntityPolyline line = (VxfEntityPolyline)vxf.entities[1];
            // Screen bounds grow to take in each point: after (10,10) and (-5,-5) the rectangle
            // starts at -5,-5 and spans 10-(-5)=15 each way.
            line.updateScreenBounds(new PointD(10, 10));
            line.updateScreenBounds(new PointD(-5, -5));
            Assert.Equal(new RectangleF(-5, -5, 15, 15), line.sbounds);
        }

        [Fact]
        public void truncatedFileGivesFalseWithLastError()
        {
            byte[] data = sample();
            // Cutting off the last 20 bytes makes the read run short; load is expected to return
            // false and set lastError, not to throw.
            Array.Resize(ref data, data.Length - 20);
            Vxf vxf = new Vxf();

            Assert.False(vxf.load(data));
            Assert.NotEqual("", vxf.lastError);

            data = sample();
            BitConverter.GetBytes(0).CopyTo(data, 16);
            // Loading on a task with a five-second wait turns a hang on the altered bytes into a
            // test failure instead of a stuck run.
            System.Threading.Tasks.Task<bool> load = System.Threading.Tasks.Task.Run(() => new Vxf().load(data));
            Assert.True(load.Wait(5000));
            Assert.False(load.Result);
        }
    }

    public class CdAXTests : IDisposable
    {
        /// <summary>
        /// A small diagram in the engine's indented text format, with modules Map, Fill and Quanti
        /// and the tags the tests read and write. Map's bounds start at zero, so the bounds test
        /// can see them change.
        /// </summary>
        const string diagram =
            "module Map map\n  path\n  map_bounds\n    bottom_left\n      x_val 0\n      y_val 0\n    top_right\n      x_val 0\n      y_val 0\n" +
            "module Fill fill\n  title Old\n  stroke\n    color RGB#000000\n  auto_palette T\n  fill_list\n    item\n      color RGB#ffffff\n" +
            "module Quanti quantification\n  class_nb 3\n  auto_thresholds\n    item 0\n    item 1\n    item 2\n    item 3\n";

        /// <summary>
        /// Turns the licence off after each test so no test inherits an unlocked engine.
        /// </summary>
        public void Dispose()
        {
            Helpers.licence(false);
        }

        /// <summary>
        /// Unlocks, creates the wrapper and loads the diagram through the raw cdax object; a return
        /// value of 1 counts as success here.
        /// </summary>
        CdAX licensedEngine()
        {
            Helpers.licence(true);
            CdAX ax = new CdAX();
            string path = Path.Combine(Helpers.tempDir(), "test.diag");
            File.WriteAllText(path, diagram);
            short ret;
            ax.cdax.cd_setdiagfile(path, 0, out ret);
            Assert.Equal(1, ret);
            return ax;
        }

        [Fact]
        public void withoutLicenceEveryCallThrows()
        {
            CdAX ax = licensedEngine();
            // The licence goes off after creation, so the object exists but every call on it, and
            // any new construction, is expected to throw the same message.
            Helpers.licence(false);
            string s;
            Color c;
            List<Color> cols;
            bool auto;
            List<double> th;
            RectangleD r;
            Action[] calls = {
                () => new CdAX(),
                () => ax.setValue("Fill", "title", "x"),
                () => ax.getValue("Fill", "title", out s),
                () => ax.getColor("Fill", "stroke", out c),
                () => ax.setColor("Fill", "stroke", Color.Red),
                () => ax.getPalColors("Fill", out cols, out auto),
                () => ax.setPalColors("Fill", new List<Color>(), true),
                () => ax.getThresholds("Quanti", "auto_thresholds", out th),
                () => ax.reinforceMap("Map"),
                () => ax.getBounds("Map", out r),
            };
            foreach (Action call in calls)
            {
                Assert.Equal("ActiveX not activated", Assert.Throws<Exception>(call).Message);
            }
            // The static setters report false instead of throwing.
            Assert.False(CdAX.setLicenceText("ANY-LICENCE-TEXT"));
            Assert.False(CdAX.setParamPath(Path.GetTempPath()));
        }

        [Fact]
        public void valuesColoursPalettesAndThresholdsReadBack()
        {
            CdAX ax = licensedEngine();
            string s;
            Assert.True(ax.setValue("Fill", "title", "New title"));
            Assert.True(ax.getValue("Fill", "title", out s));
            Assert.Equal("New title", s);
            // An unknown tag or module gives false rather than an exception.
            Assert.False(ax.setValue("Fill", "missing", "x"));
            Assert.False(ax.getValue("Nothing", "title", out s));

            Color c;
            Assert.True(ax.setColor("Fill", "stroke", Color.FromArgb(255, 128, 0)));
            Assert.True(ax.getColor("Fill", "stroke", out c));
            // Compared with ToArgb because Color equality also compares the name state, which a
            // colour rebuilt from the engine would not share.
            Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), c.ToArgb());

            List<Color> cols;
            bool auto;
            Assert.True(ax.setPalColors("Fill", new List<Color> { Color.FromArgb(1, 2, 3), Color.FromArgb(4, 5, 6), Color.FromArgb(7, 8, 9) }, false));
            Assert.True(ax.getPalColors("Fill", out cols, out auto));
            Assert.False(auto);
            // Only the blue components are compared: 3, 6, 9, in the order given.
            Assert.Equal(new[] { 3, 6, 9 }, cols.ConvertAll(x => (int)x.B).ToArray());

            List<double> th;
            // The diagram holds four threshold items. Setting two is expected to replace them
            // rather than merge, so reading back gives exactly 10.5 and 20.
            Assert.True(ax.setThresholds("Quanti", "auto_thresholds", new List<double> { 10.5, 20 }));
            Assert.True(ax.getThresholds("Quanti", "auto_thresholds", out th));
            Assert.Equal(new[] { 10.5, 20 }, th.ToArray());
        }

        [Fact]
        public void boundsComeFromTheMapFileOnExecute()
        {
            CdAX ax = licensedEngine();
            string map = Path.Combine(Helpers.tempDir(), "m.vxf");
            File.WriteAllBytes(map, Helpers.vxf(-124.5, 24, -66.75, 49.5, new object[0][], new object[0][]));
            // The diagram's bounds start at 0; cd_execute is expected to read the map file set as
            // path and take the bounds from it.
            Assert.True(ax.setValue("Map", "path", map));
            short ret = 0;
            ax.cdax.cd_execute(ref ret);
            Assert.Equal(1, ret);

            RectangleD r;
            // The read-back order left, bottom, right, top matches the order Helpers.vxf takes.
            Assert.True(ax.getBounds("Map", out r));
            Assert.Equal(new[] { -124.5, 24, -66.75, 49.5 }, new[] { r.left, r.bottom, r.right, r.top });
        }

        [Fact]
        public void computerCodeIsTakenFromTheEngineText()
        {
            string text = "";
            // The engine's licence text is fetched directly so computerCode can be checked against
            // it.
            new cdaxLib.cdxClass().cd_getlicence(ref text);
            string code = CdAX.computerCode;

            Assert.NotEqual("", code);
            Assert.DoesNotContain(":", code);
            Assert.False(code.EndsWith("."));
            // computerCode is expected to be the text after ": " on the second line, without the
            // final period.
            Assert.EndsWith(": " + code + ".", text.Split('\n')[1]);
        }
    }

    public class LocalTests
    {
        [Fact]
        public void languagesLocalizeFormsAndRefuseUnknownCodes()
        {
            string dir = Helpers.tempDir();
            Directory.CreateDirectory(Path.Combine(dir, "lang"));
            // The French file adds one key and also lists uid_okBtn; the test expects getLocal to
            // keep returning "OK" for that key.
            File.WriteAllText(Path.Combine(dir, "lang", "localfr.xml"),
                "<?xml version=\"1.0\" encoding=\"UTF-8\"?><MapInXL language=\"fr\"><LOCAL uid=\"uid_extra\">Extra</LOCAL><LOCAL uid=\"uid_okBtn\">Ignored</LOCAL></MapInXL>");
            // initLocal gets the folder that holds lang/, and English is current until setLanguage
            // is called.
            Local.initLocal(dir);

            Assert.Equal("Cancel", Local.getLocal("uid_cancelBtn"));
            Assert.True(Local.setLanguage("fr"));
            Assert.Equal("Annuler", Local.getLocal("uid_cancelBtn"));
            Assert.Equal("Extra", Local.getLocal("uid_extra"));
            Assert.Equal("OK", Local.getLocal("uid_okBtn"));

            Form form = new Form();
            Button button = new Button();
            button.Text = "uid_cancelBtn";
            ComboBox combo = new ComboBox();
            combo.Items.Add("uid_extra");
            combo.Items.Add("plain");
            form.Controls.Add(button);
            form.Controls.Add(combo);
            // Two labels change: the button text and the first combo item; "plain" has no entry
            // and stays as it is.
            Assert.Equal(2, Local.localizeLabels(form));
            Assert.Equal("Annuler", button.Text);
            Assert.Equal("Extra", combo.Items[0]);

            // An unknown code is refused and leaves French current; switching back to en restores
            // English for later tests.
            Assert.False(Local.setLanguage("xx"));
            Assert.Equal("fr", Local.curLang.code);
            Assert.True(Local.setLanguage("en"));
            Assert.Equal("Cancel", Local.getLocal("uid_cancelBtn"));
        }
    }

    public class GeometryTests
    {
        [Fact]
        public void rijndaelRoundTrip()
        {
            // The non-ASCII character checks that the text encoding survives the round trip.
            RijndaelCrypto crypto = new RijndaelCrypto("0123456789abcdef0123456789abcdef", "fedcba9876543210");
            string cipher = crypto.encrypt("licence text \u00e9");

            Assert.NotEqual("licence text \u00e9", cipher);
            // The comparison ignores trailing NUL characters in the decrypted text.
            Assert.Equal("licence text \u00e9", crypto.decrypt(cipher).TrimEnd('\0'));
        }

        [Fact]
        public void polyLengthSurfaceAndClosedTest()
        {
            // A closed 3 by 2 rectangle: perimeter 3+2+3+2=10, area 6, centroid x (1+4)/2=2.5.
            VectPoly square = new VectPoly();
            foreach (double[] p in new[] { new[] { 1.0, 1 }, new[] { 4.0, 1 }, new[] { 4.0, 3 }, new[] { 1.0, 3 }, new[] { 1.0, 1 } })
            {
                square.appendPoint(new PointD(p[0], p[1]));
            }
            Assert.Equal(10, square.computeLength(), 9);
            Assert.Equal(6, square.computeSurface(), 9);
            Assert.True(square.isClosed());
            // The bounds are already right before recalcBounds, so appendPoint keeps them up to
            // date.
            Assert.Equal(4, square.bounds.topRight.x);
            Assert.Equal(2.5, square.computeCentroid().x);
            square.recalcBounds();
            Assert.Equal(4, square.bounds.topRight.x);
            Assert.Equal(1, square.bounds.bottomLeft.y);

            VectPoly open = new VectPoly();
            open.appendPoint(new PointD(0, 0));
            open.appendPoint(new PointD(3, 4));
            // Open path (0,0)-(3,4)-(3,0): segments of 5 and 4 give 9, with no closing edge, and
            // an open polygon has surface 0.
            open.appendPoint(new PointD(3, 0));
            Assert.False(open.isClosed());
            Assert.Equal(0, open.computeSurface());
            Assert.Equal(9, open.computeLength(), 9);
        }

        [Fact]
        public void projectionRegistersUnderItsCode()
        {
            LatLongProj merc = new LatLongProj("merc", "", "Mercator", "", "pj_image_merc", null, null);
            // A projection with an empty code is built but not registered.
            new LatLongProj("", "", "Nameless", "", "pj_image_merc", null, null);

            // The constructor itself adds merc to the static projList.
            Assert.Same(merc, LatLong.projList["merc"]);
            Assert.NotNull(merc.image);
            Assert.False(LatLong.projList.ContainsKey(""));
        }
    }

    public class QualitiesGridTests
    {
        [Fact]
        public void symbolsGridShowsRowsForEmptyFoldersThinImagesAndMissingFiles()
        {
            QualitiesGrid grid = new QualitiesGrid();
            grid.setSymbolVisible(true);
            // First pass: an empty folder and a built-in circle symbol.
            grid.setSymbolsFolder(Helpers.tempDir());
            grid.setQualities(new List<Quality> { new Quality("A", Color.Red, Quality.SymbolType.CIRCLE) });
            Assert.Equal("A", grid.getQualities()[0].name);

            string dir = Helpers.tempDir() + Path.DirectorySeparatorChar;
            // A 40 by 1 image and a file that does not exist; dismiss returning an empty list
            // means neither one shows a dialog.
            new Bitmap(40, 1).Save(dir + "thin.png");
            grid.setSymbolsFolder(dir);
            Assert.Empty(Dialogs.dismiss(() => grid.setQualities(new List<Quality> {
                new Quality("B", Color.Blue, Quality.SymbolType.CUSTOM_IMAGE, "thin.png"),
                new Quality("C", Color.Green, Quality.SymbolType.CUSTOM_IMAGE, "gone.png") })));
            // Both file names stay on the qualities even when the image is thin or missing.
            Assert.Equal(new[] { "thin.png", "gone.png" }, new[] { grid.getQualities()[0].symbolURI, grid.getQualities()[1].symbolURI });
        }
    }
}
