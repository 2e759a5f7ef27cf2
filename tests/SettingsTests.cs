/*
 * Drives the tabbed settings dialog on top of a shown main window and checks what reaches
 * config.mg. Each test changes controls found by name and answers the modal boxes that closing or
 * a colour pick raises, through Answering. It then reloads the file with Config.Deserialize, so
 * the asserts see what was written rather than the object still in memory. Other tests cover city
 * search, adding and deleting cities as seen by the city scroller after the menu refresh, and a
 * tap on the day scroller.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravaTec.Controls;
using Xunit;

namespace BravaTec.Tests
{
    public class SettingsTests : ProgramTest
    {
        [Fact]
        public void CloseWithYesSavesWhatTheTabsHoldEvenAfterAColourPick()
        {
            // Start writes a config with IsMetric on and two cities, so the dialog opens on those
            // values plus whatever a new Config holds.
            using (var form = Start())
            using (var settings = new SettingsDialogTabbed(form))
            {
                // Show runs the dialog's Load before any control is read or changed, as Start does
                // for the main window.
                settings.Show();
                Assert.Equal(new[] { "SampleIcons" }, Find<ComboBox>(settings, "cbIcons").Items.Cast<string>());
                Assert.Equal(2, Find<NumericUpDown>(settings, "nudBorderWidth").Value);
                Find<TextBox>(settings, "txtMainFontName").Text = "DejaVu Serif";
                Find<TextBox>(settings, "txtOverlayFontName").Text = "dejavu sans";
                Find<CheckBox>(settings, "cbIsMetric").Checked = false;
                Find<CheckBox>(settings, "cbShowRightScrollSummary").Checked = false;
                Find<NumericUpDown>(settings, "nudBorderWidth").Value = 5;
                // The colour button opens a modal form of kind DialogForm, and Assert.Single
                // checks that exactly one appeared and was answered OK. The next line checks that
                // the pick left the typed font name in place.
                Assert.Single(Answering(DialogResult.OK, () => Tap(Find<Button>(settings, "btnChooseForeColor")), "DialogForm"));
                Assert.Equal("DejaVu Serif", Find<TextBox>(settings, "txtMainFontName").Text);

                // Closing asks for confirmation in a message box. Yes is the answer that writes
                // the file, and the returned list must hold only that one question.
                Assert.Equal(new[] { "Are you sure you want to save these settings?" },
                             Answering(DialogResult.Yes, () => Tap(Find<Control>(settings, "btnClose"))));
            }

            // Reloading replaces Helper.configuration with what the file holds, so an unsaved
            // in-memory change cannot pass these asserts.
            Config.Deserialize();
            var saved = Helper.configuration;
            // The main font was typed as DejaVu Serif yet comes back lower case, while the overlay
            // font was already lower case when typed.
            Assert.Equal("dejavu serif", saved.FontName);
            Assert.Equal("dejavu sans", saved.Overlay.FontName);
            Assert.False(saved.IsMetric);
            Assert.False(saved.RightScroll.ShowSummary);
            Assert.Equal(5, saved.Overlay.BorderWidth);
            // The icon set is saved although the test never touched the combo box, whose only item
            // was SampleIcons.
            Assert.Equal("SampleIcons", saved.Icons);
        }

        [Fact]
        public void CloseWithNoWritesNothing()
        {
            using (var form = Start())
            using (var settings = new SettingsDialogTabbed(form))
            {
                settings.Show();
                Find<CheckBox>(settings, "cbShowLeftScrollSummary").Checked = false;
                // No at the confirmation must discard the unchecked left-scroll summary box, so
                // the reloaded file still says true.
                Answering(DialogResult.No, () => Tap(Find<Control>(settings, "btnClose")));
            }

            Config.Deserialize();
            Assert.True(Helper.configuration.LeftScroll.ShowSummary);
        }

        [Fact]
        public void TheDialogOpensOnTheSavedOverlayBackColourAndShadowChoiceAndASaveKeepsThem()
        {
            using (var form = Start())
            {
                // These values are set in memory after Start wrote the file and before the dialog
                // is built, so the dialog must open on them. They reach config.mg only through the
                // Yes save below.
                Helper.configuration.Overlay.UseParentBackground = false;
                Helper.configuration.Overlay.UseBackColor = true;
                Helper.configuration.Overlay.BackColor = new[] { 255, 128, 0 };
                using (var settings = new SettingsDialogTabbed(form))
                {
                    settings.Show();
                    Assert.True(Find<Panel>(settings, "pnlBackgroundOptions").Enabled);
                    Assert.True(Find<CheckBox>(settings, "cbOverlayBackColor").Checked);
                    // The shadow colour button follows the shadow checkbox: it is off at first and
                    // on once the box is checked.
                    Assert.False(Find<Button>(settings, "btnChooseShadowColor").Enabled);
                    Find<CheckBox>(settings, "cbShadowEffect").Checked = true;
                    Assert.True(Find<Button>(settings, "btnChooseShadowColor").Enabled);
                    Answering(DialogResult.Yes, () => Tap(Find<Control>(settings, "btnClose")));
                }
            }

            Config.Deserialize();
            Assert.False(Helper.configuration.Overlay.UseParentBackground);
            Assert.True(Helper.configuration.Overlay.UseBackColor);
            Assert.Equal(new[] { 255, 128, 0 }, Helper.configuration.Overlay.BackColor);
            Assert.True(Helper.configuration.ShadowEffect);
        }

        [Fact]
        public void TheDialogOpensOnTheSavedOverlayImageAndASaveKeepsIt()
        {
            using (var form = Start())
            {
                Helper.configuration.Overlay.UseParentBackground = false;
                // Pointing the overlay at the main background image should make the dialog tick
                // the image box and leave the colour box clear.
                Helper.configuration.Overlay.Background = Helper.configuration.BackgroundImage;
                using (var settings = new SettingsDialogTabbed(form))
                {
                    settings.Show();
                    Assert.True(Find<CheckBox>(settings, "cbOverlayBackgroundImage").Checked);
                    Assert.False(Find<CheckBox>(settings, "cbOverlayBackColor").Checked);
                    Answering(DialogResult.Yes, () => Tap(Find<Control>(settings, "btnClose")));
                }
            }

            Config.Deserialize();
            Assert.Equal(Helper.configuration.BackgroundImage, Helper.configuration.Overlay.Background);
            Assert.False(Helper.configuration.Overlay.UseBackColor);
        }

        [Fact]
        public void AColourPickStoresTheColourIntoItsSetting()
        {
            // No main window is shown here. The colour dialog is built on its own with a null
            // parent and stores into Helper.configuration.
            SaveConfig(Istanbul, "Istanbul");
            using (var colour = new ColorDialog(null, Color.FromArgb(10, 20, 30), ColorDialog.Controls.RightScrollSelectedColor))
            {
                Assert.Single(Answering(DialogResult.OK, () => colour.ShowDialog(), "DialogForm"));
            }
            // Only the setting named by the ColorDialog.Controls value changes, and the left
            // scroll keeps 255, 255, 255.
            Assert.Equal(new[] { 10, 20, 30 }, Helper.configuration.RightScroll.SelectedColor);
            Assert.Equal(new[] { 255, 255, 255 }, Helper.configuration.LeftScroll.SelectedColor);
        }

        [Fact]
        public void AddedAndDeletedCitiesReachTheCityScrollerAfterRefresh()
        {
            using (var form = Start())
            using (var settings = new SettingsDialogTabbed(form))
            {
                settings.Show();
                // Searching "par" lists Paris first. Selecting index 0 and adding it raises one
                // message box, which is answered OK.
                Find<TextBox>(settings, "txtSearch").Text = "par";
                Tap(Find<Control>(settings, "btnSearch"));
                Find<ListBox>(settings, "lbResults").SelectedIndex = 0;
                Assert.Equal(new[] { "Paris added" },
                             Answering(DialogResult.OK, () => Tap(Find<Control>(settings, "btnAddSelectedCityToWeatherLocation"))));

                // Tab 1 lists the saved cities in slot order, with the added city last and the
                // first city selected.
                Find<TabControl>(settings, "tcSettings").SelectedIndex = 1;
                var lbCities = Find<ListBox>(settings, "lbCities");
                Assert.Equal(new[] { "Istanbul", "Parma", "Paris" }, lbCities.Items.Cast<string>());
                Assert.Equal("Istanbul", lbCities.SelectedItem);
                lbCities.SelectedItem = "Parma";
                Tap(Find<Control>(settings, "btnDeleteCity"));
                Assert.Equal(new[] { "Istanbul", "Paris" }, lbCities.Items.Cast<string>());
                // The configuration still has ten slots after an add and a delete, so a delete
                // leaves the slot count unchanged.
                Assert.Equal(10, Helper.configuration.Cities.Count);

                // Menu item 3 is the refresh named by the test. After it, the city scroller lists
                // the remaining cities, then City1.
                form.ContextMenu.MenuItems[3].PerformClick();
                Assert.Equal(new[] { "Istanbul", "Paris", "City1" }, Find<MGLetterScroll>(form, "scrollCity").values.Take(3));
            }
        }

        [Fact]
        public void CloseWithNoCitySaysSoAndTurnsToAddCity()
        {
            using (var form = Start())
            using (var settings = new SettingsDialogTabbed(form))
            {
                settings.Show();
                var tabs = Find<TabControl>(settings, "tcSettings");
                tabs.SelectedIndex = 1;
                var lbCities = Find<ListBox>(settings, "lbCities");
                // Deleting both cities on tab 1 leaves the configuration with no city at all.
                foreach (var city in new[] { "Istanbul", "Parma" })
                {
                    lbCities.SelectedItem = city;
                    Tap(Find<Control>(settings, "btnDeleteCity"));
                }

                // Closing then warns instead of asking to save. It switches to tab 0, where cities
                // are added, and keeps the dialog open, and the cities list is still empty on
                // return.
                Assert.Equal(new[] { "Add least one city should be added!" },
                             Answering(DialogResult.OK, () => Tap(Find<Control>(settings, "btnClose"))));
                Assert.Equal(0, tabs.SelectedIndex);
                Assert.False(settings.IsDisposed);
                tabs.SelectedIndex = 1;
                Assert.Empty(lbCities.Items);
            }
        }

        [Fact]
        public void AfterRefreshAChosenDayShowsItsForecast()
        {
            using (var form = Start())
            {
                form.ContextMenu.MenuItems[3].PerformClick();
                var days = Find<MGLetterScroll>(form, "scrollDay");
                // cell is the height of one scroller row. For example, a 300-pixel scroller with 6
                // values gives a cell of 50, and the press lands at y 151, one pixel inside the
                // fourth row.
                int cell = days.Height / days.values.Length;

                // Dragging from a point to that same point is a press and a release with no move.
                // That row is expected to put the DayCode of ForecastDays[2] into lblDay.
                Drag(days, new Point(5, cell * 3 + 1), new Point(5, cell * 3 + 1));
                Assert.Equal(WeatherProvider.weather.ForecastDays[2].DayCode, Find<Control>(form, "lblDay").Text);
            }
        }
    }
}
