/*
 * Checks the first run end to end through AddCityDialog and Config, along with the ten-city limit
 * of Config.AddNewCity.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BravaTec.Tests
{
    public class FirstRunTests : ProgramTest
    {
        [Fact]
        public void TheFirstRunAddsCitiesAndClosesOnlyOnceOneIsAdded()
        {
            using (var dialog = new AddCityDialog())
            {
                dialog.Show();
                Assert.Equal(10, Helper.configuration.Cities.Count(city => city.Code == "City1"));
                // Closing with every slot free shows the warning and is cancelled, so the dialog
                // stays up and no config.mg is written.
                Assert.Equal(new[] { "Add least one city should be added!" }, Answering(DialogResult.OK, dialog.Close));
                Assert.True(dialog.Visible);
                Assert.False(File.Exists(Helper.executablePath + "config.mg"));

                var add = Find<Control>(dialog, "btnAddSelectedCityToWeatherLocation");
                // Add with no row selected only warns.
                Assert.Equal(new[] { "Select a city!" }, Answering(DialogResult.OK, () => Tap(add)));
                Find<TextBox>(dialog, "txtSearch").Text = "istan";
                Tap(Find<Control>(dialog, "btnSearch"));
                var results = Find<ListBox>(dialog, "lbResults");
                Assert.Equal(2, results.Items.Count);
                results.SelectedIndex = 0;
                Assert.Equal(new[] { "Istanbul added" }, Answering(DialogResult.OK, () => Tap(add)));

                // With Istanbul in slot 0, the close passes without a message and saves.
                Assert.Empty(Answering(DialogResult.OK, dialog.Close));
            }

            // Reads the file back: the first slot holds the chosen city, and the second is still
            // free.
            Config.Deserialize();
            Assert.Equal("Istanbul", Helper.configuration.Cities[0].City);
            Assert.Equal(Istanbul, Helper.configuration.LocationCode);
            Assert.Equal("City1", Helper.configuration.Cities[1].Code);
        }

        [Fact]
        public void AnEleventhCityIsRefused()
        {
            // Twenty strings, a code and a name for each of ten cities, so no slot is free.
            SaveConfig(Enumerable.Range(0, 10).SelectMany(i => new[] { "C|" + i, "City " + i }).ToArray());

            Assert.Equal(new[] { "supports up to ten locations." },
                         Answering(DialogResult.OK, () => Config.AddNewCity(new Location { Code = Parma, City = "Parma" })));
            Assert.DoesNotContain(Helper.configuration.Cities, city => city.Code == Parma);
        }
    }
}
