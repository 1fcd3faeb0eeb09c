/*
 * Checks how geographies load their maps. Built-in kinds read their data and decorative maps from
 * the assembly's resources. Custom geographies read the user's own files and throw on files that
 * are not VXF. The selection forms report the chosen geography or scenario. The custom test writes
 * its VXF files with Helpers.vxf into a fresh temp folder.
 */
using System;
using System.IO;
using System.IO.IsolatedStorage;
using System.Resources;
using System.Windows.Forms;
using com.aldaza.data;
using MapInXL.ui;
using MapInXL.vo;
using Xunit;

namespace MapInXL.Tests
{
    public class GeographyTests
    {
        [Fact]
        public void builtInGeographiesLoadTheirDataAndDecorativeMaps()
        {
            Geogr states = new Geogr(TypeGeogr.USA_BY_STATES);

            Assert.Equal(51, states.dataVxf.entities.Count);
            Assert.Equal("Texas", states.dataVxf.idnames["TX"]);
            Assert.Equal("District of Columbia", states.dataVxf.idnames["DC"]);
            Assert.Single(states.decoVxf.entities);
            byte[] resource = (byte[])new ResourceManager("MapInXL.Properties.Resources", typeof(Geogr).Assembly).GetObject("USA_states");
            // The data file on disk must be byte for byte the USA_states resource, so the
            // geography writes that resource out unchanged.
            Assert.Equal(resource, File.ReadAllBytes(states.dataVxfFile.URI));
            Assert.True(File.Exists(states.decoVxfFile.URI));

            // The loop walks every enum value from WORLD_BY_CONTINENTS to USA_SOUTH_BY_COUNTIES,
            // and each must load names and a decorative map.
            for (TypeGeogr type = TypeGeogr.WORLD_BY_CONTINENTS; type <= TypeGeogr.USA_SOUTH_BY_COUNTIES; type++)
            {
                Geogr geogr = new Geogr(type);
                Assert.NotEmpty(geogr.dataVxf.idnames);
                Assert.NotNull(geogr.decoVxf);
            }
            Assert.Equal("Los Angeles", new Geogr(TypeGeogr.USA_WEST_BY_COUNTIES).dataVxf.idnames["06037"]);
            Assert.Equal("France", new Geogr(TypeGeogr.WORLD_BY_COUNTRIES).dataVxf.idnames["FR"]);
        }

        [Fact]
        public void customGeographyReadsTheUserFilesAndRefusesOtherFiles()
        {
            string dir = Helpers.tempDir();
            string data = Path.Combine(dir, "regions.vxf"), deco = Path.Combine(dir, "coast.vxf"), text = Path.Combine(dir, "notes.txt");
            // The data file holds two unit squares, R1 and R2, inside a 4 by 1 extent, and the
            // decorative file holds one square. The text file is not VXF.
            File.WriteAllBytes(data, Helpers.vxf(0, 0, 4, 1, new[] { new object[] { "R1", "North", 0, 0 }, new object[] { "R2", "South", 2, 0 } }, new object[0][]));
            File.WriteAllBytes(deco, Helpers.vxf(0, 0, 4, 1, new[] { new object[] { "C", "Coast", 0, 0 } }, new object[0][]));
            File.WriteAllText(text, "not a map");

            Geogr withDeco = new Geogr(data, deco);
            Assert.Equal(TypeGeogr.CUSTOM, withDeco.typeGeogr);
            Assert.Equal("South", withDeco.dataVxf.idnames["R2"]);
            Assert.Equal("C", ((VxfEntity)withDeco.decoVxf.entities[0]).id);
            Assert.Equal(deco, withDeco.customMapDecoPath);

            // Without a decorative path, decoVxf is null and customMapDecoPath is an empty string
            // rather than null.
            Geogr alone = new Geogr(data, null);
            Assert.Null(alone.decoVxf);
            Assert.Equal("", alone.customMapDecoPath);

            Vxf reader = new Vxf();
            Assert.False(reader.load(text));
            // The exception message equals the lastError of a Vxf that loaded the same file
            // directly, so the reader's error is passed through. A bad decorative file throws as
            // well.
            Assert.Equal(reader.lastError, Assert.Throws<Exception>(() => new Geogr(text, null)).Message);
            Assert.Throws<Exception>(() => new Geogr(data, text));
        }

        [Fact]
        public void formsReturnTheSelectedGeographyAndScenario()
        {
            // The add-in's own store, where it saves the list of the user's map files.
            IsolatedStorageFile store = IsolatedStorageFile.GetStore(IsolatedStorageScope.User | IsolatedStorageScope.Assembly, null, null, typeof(FormGeogr).Assembly.Evidence, typeof(System.Security.Policy.Url));
            // The saved list names the same file twice, but the form must show it only once.
            using (StreamWriter saved = new StreamWriter(new IsolatedStorageFileStream("MapInXLUserFiles.set", FileMode.Create, store)))
            {
                saved.Write("/maps/a.vxf\n/maps/a.vxf\n");
            }
            FormGeogr formGeogr = new FormGeogr();
            formGeogr.Show();
            Assert.Single(Dialogs.field<ListView>(formGeogr, "listViewMyFiles").Items);
            // After clearing, no geography is selected, so getSelectedType gives null.
            Dialogs.click(formGeogr, "clearButton_Click");
            Assert.Null(formGeogr.getSelectedType());
            ListView maps = Dialogs.field<ListView>(formGeogr, "listViewGeogr");
            // The form lists 13 built-in geographies, and selecting the second one gives
            // WORLD_BY_COUNTRIES.
            Assert.Equal(13, maps.Items.Count);
            maps.Items[1].Selected = true;
            Assert.Equal(TypeGeogr.WORLD_BY_COUNTRIES, formGeogr.getSelectedType().typeGeogr);

            formGeogr.Close();
            FormScenario formScenario = new FormScenario();
            formScenario.Show();
            // With nothing selected, the scenario form gives TypeScenario.NULL. It lists 9
            // scenarios, and the last one is PORTIONS.
            Assert.Equal(TypeScenario.NULL, formScenario.getSelectedType());
            ListView scenarios = Dialogs.field<ListView>(formScenario, "listViewScenarios");
            Assert.Equal(9, scenarios.Items.Count);
            scenarios.Items[8].Selected = true;
            Assert.Equal(TypeScenario.PORTIONS, formScenario.getSelectedType());
            formScenario.Close();
        }
    }
}
