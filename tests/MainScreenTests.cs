/*
 * Drives MainForm and its smaller forms through ProgramTest's helpers, checking labels, the
 * context menu, painted pixels and web requests. Scroller positions come from each strip's height:
 * entry i is hit at y = i × cell + 1, where cell = Height / values.Length. This matches
 * MGLetterScroll's y × Length / Height. Tests that change settings save them before building
 * MainForm.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravaTec.Controls;
using Xunit;

namespace BravaTec.Tests
{
    public class MainScreenTests : ProgramTest
    {
        [Fact]
        public void TheStartShowsTheFirstCitysCurrentConditions()
        {
            using (var form = Start())
            {
                var weather = WeatherProvider.weather;
                Assert.Equal("Istanbul", Find<Control>(form, "lblCity").Text);
                Assert.Equal(weather.CurrentCondition.Temperature + "°C", Find<Control>(form, "lblTemperature").Text);
                Assert.Equal("Currently At " + weather.Local.Time, Find<Control>(form, "lblDay").Text);
                Assert.Equal("Sunrise:" + weather.ForecastDays[0].Sunrise, Find<Control>(form, "lblSunrise").Text);
                Assert.Equal("Update(Istanbul)", form.ContextMenu.MenuItems[0].Text);
                // The saved cities come first, then the free slots, whose names stay "City1".
                Assert.Equal(new[] { "Istanbul", "Parma", "City1" }, Find<MGLetterScroll>(form, "scrollCity").values.Take(3));
            }
        }

        [Fact]
        public void ThePaintDrawsTheTodayAndTonightIconsUnderTheirLabels()
        {
            using (var form = Start())
            using (var screen = Paint(form))
            {
                var today = WeatherProvider.weather.ForecastDays[0];
                // One pixel per icon: the icon file's top-left pixel must show at (40, 225) for
                // the day and at (190, 225) for the night.
                foreach (var icon in new[] { new { Code = today.DayTime.WeatherIcon, X = 40 }, new { Code = today.NightTime.WeatherIcon, X = 190 } })
                {
                    using (var expected = new Bitmap(Helper.executablePath + "icons/SampleIcons/" + icon.Code + ".png"))
                    {
                        Assert.Equal(expected.GetPixel(0, 0).ToArgb(), screen.GetPixel(icon.X, 225).ToArgb());
                    }
                }
            }
        }

        [Fact]
        public void TheDayScrollerShowsTheEntryWhileDraggedAndItsDayOnRelease()
        {
            using (var form = Start())
            {
                var days = Find<MGLetterScroll>(form, "scrollDay");
                var overlay = Find<Control>(form, "overlay");
                // For example, a 300-pixel strip with six entries gives a cell of 50, and y = 101
                // gives 101 × 6 / 300 = 2, the third entry.
                int cell = days.Height / days.values.Length;

                // The scroller skips a move with no button down, so nothing shows.
                Call(days, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 5, cell * 2 + 1, 0));
                Assert.False(overlay.Visible);
                // The press selects entry 0, and the drag then moves to entry 2, which the overlay
                // shows while the stylus is down.
                Call(days, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 1, 0));
                Call(days, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 5, cell * 2 + 1, 0));
                Assert.True(overlay.Visible);
                Assert.Equal(days.values[2], overlay.Text);
                Call(days, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, cell * 2 + 1, 0));

                // Entry 2 stands for ForecastDays[1]. Entry 0 is the current conditions, as the
                // drag back to the top shows.
                var day = WeatherProvider.weather.ForecastDays[1];
                Assert.False(overlay.Visible);
                Assert.Equal(day.ShortDay + "(" + day.ObservationDate + ")", days.values[2]);
                Assert.Equal(day.DayCode, Find<Control>(form, "lblDay").Text);
                Assert.Equal("High:" + day.DayTime.HighTemperature + "°C", Find<Control>(form, "lblForecastHighTemperature").Text);
                Assert.True(Find<Control>(form, "lblForecastHighTemperature").Visible);
                // While a forecast day shows, the city label is hidden.
                Assert.False(Find<Control>(form, "lblCity").Visible);

                Drag(days, new Point(5, cell * 2), new Point(5, 0));
                Assert.StartsWith("Currently At", Find<Control>(form, "lblDay").Text);
                Assert.True(Find<Control>(form, "lblCity").Visible);
            }
        }

        [Fact]
        public void TheCityScrollerLoadsTheCityAndPassesOverAFreeSlot()
        {
            using (var form = Start())
            {
                var cities = Find<MGLetterScroll>(form, "scrollCity");
                int cell = cities.Height / cities.values.Length;

                // Dragging from entry 0 to entry 1 loads the second saved city and makes it the
                // LocationCode.
                Drag(cities, new Point(5, 1), new Point(5, cell + 1));
                Assert.Equal("Parma", Find<Control>(form, "lblCity").Text);
                Assert.Equal(Parma, Helper.configuration.LocationCode);
                Assert.Equal("Update(Parma)", form.ContextMenu.MenuItems[0].Text);

                // Entry 5 lies past the two saved cities. Picking that free slot leaves Parma
                // loaded.
                Drag(cities, new Point(5, cell * 5 + 1), new Point(5, cell * 5 + 1));
                Assert.Equal(Parma, Helper.configuration.LocationCode);
                Assert.Equal("Parma", Find<Control>(form, "lblCity").Text);
                Assert.False(Find<Control>(form, "overlay").Visible);
            }
        }

        [Fact]
        public void UpdateAndADragAcrossTheDayFetchAfreshButAPassingMouseDoesNot()
        {
            using (var form = Start())
            {
                var lblDay = Find<Control>(form, "lblDay");
                int before = Requests("weather_data.asp");

                form.ContextMenu.MenuItems[0].PerformClick();
                // Update from the menu costs exactly one fetch.
                Assert.Equal(before + 1, Requests("weather_data.asp", before + 1));
                Assert.Equal("Currently At " + WeatherProvider.weather.Local.Time, lblDay.Text);

                // The passing mouse is ignored. The press and two moves across the label then give
                // one fetch, not two, so the total ends two above the start.
                Call(lblDay, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 150, 5, 0));
                Call(lblDay, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0));
                Call(lblDay, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 110, 5, 0));
                Call(lblDay, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 130, 5, 0));
                Assert.Equal(before + 2, Requests("weather_data.asp", before + 3));
            }
        }

        [Fact]
        public void WindSpeedsShowInTheUnitsTheServiceAnswersIn()
        {
            SaveConfig(Istanbul, "Istanbul");
            // Imperial units are written to the file before MainForm is built.
            Helper.configuration.IsMetric = false;
            Config.Serialize();
            using (var form = new MainForm())
            {
                form.Show();
                // The stand-in's Istanbul: 5.5 m/s now, 6.3 by day and 7.1 by night tomorrow.
                Assert.Equal("12mph", Find<Control>(form, "lblWindSpeed").Text);
                var days = Find<MGLetterScroll>(form, "scrollDay");
                int cell = days.Height / days.values.Length;
                Drag(days, new Point(5, cell * 2 + 1), new Point(5, cell * 2 + 1));
                Assert.Equal("14mph", Find<Control>(form, "lblForecastDayWindSpeed").Text);
                // The expected figures drop the fraction: 6.3 m/s is 14.09 mph, shown as 14, and
                // 7.1 m/s is 15.88 mph, shown as 15.
                Assert.Equal("15mph", Find<Control>(form, "lblForecastNightWindSpeed").Text);

                // The setting changes only in memory. The label follows it after the drag back to
                // the current conditions and an Update.
                Helper.configuration.IsMetric = true;
                Drag(days, new Point(5, 1), new Point(5, 1));
                form.ContextMenu.MenuItems[0].PerformClick();
                // 5.5 m/s is 19.8 km/h, shown as 19.
                Assert.Equal("19km/h", Find<Control>(form, "lblWindSpeed").Text);
            }
        }

        [Fact]
        public void ADragDownExitsAndAPassingMouseDoesNot()
        {
            SaveConfig(Istanbul, "Istanbul");
            // Not shown: the slide that a shown window paints next ends the application, and with
            // it the test run.
            using (var form = new MainForm())
            {
                Call(form, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 120, 60, 0));
                // The button-less move to y 300 does not count as a drag. The pressed move to 260
                // does, and it hides both scrollers' letters.
                Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 120, 300, 0));
                Assert.False(Get<bool>(form, "isClosing"));

                Call(form, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 120, 260, 0));
                Assert.True(Get<bool>(form, "isClosing"));
                Assert.True(Find<MGLetterScroll>(form, "scrollDay").hidden);
                Assert.True(Find<MGLetterScroll>(form, "scrollCity").hidden);
            }
        }

        [Fact]
        public void TheScrollerDrawsTheSelectedEntryInItsColourAndNoLettersWithoutSummary()
        {
            SaveConfig(Istanbul, "Istanbul");
            // Red letters with a blue selection, so the two can be told apart by pixel.
            Helper.configuration.LeftScroll.ForeColor = new[] { 255, 0, 0 };
            Helper.configuration.LeftScroll.SelectedColor = new[] { 0, 0, 255 };
            Config.Serialize();
            using (var form = new MainForm())
            {
                form.Show();
                var days = Find<MGLetterScroll>(form, "scrollDay");
                using (var strip = Paint(days))
                {
                    // Count takes rows from top up to, but not including, bottom. The selected
                    // first entry sits in the top sixth in blue, and the other letters lie below
                    // in red with no blue among them.
                    Assert.True(Count(strip, 0, days.Height / 6, c => c.B > 200 && c.R < 80) > 0);
                    Assert.True(Count(strip, days.Height / 6, days.Height, c => c.R > 200 && c.B < 80) > 0);
                    Assert.Equal(0, Count(strip, days.Height / 6, days.Height, c => c.B > 200 && c.R < 80));
                }

                Helper.configuration.LeftScroll.ShowSummary = false;
                // After ShowSummary is turned off and menu item 3 runs, the strip must hold no
                // strongly red or blue pixel.
                form.ContextMenu.MenuItems[3].PerformClick();
                using (var strip = Paint(days))
                {
                    Assert.Equal(0, Count(strip, 0, days.Height, c => c.R > 200 || c.B > 200));
                }
            }
        }

        [Fact]
        public void TheOverlayPaintsItsBorderOverItsBackColourOrOverTheWallpaper()
        {
            SaveConfig(Istanbul, "Istanbul");
            Helper.configuration.Overlay.UseBackColor = true;
            Helper.configuration.Overlay.BackColor = new[] { 255, 128, 0 };
            Helper.configuration.Overlay.BorderColor = new[] { 0, 255, 255 };
            Helper.configuration.Overlay.BorderWidth = 4;
            Config.Serialize();
            using (var form = new MainForm())
            using (var wallpaper = new Bitmap(Helper.configuration.BackgroundImage))
            {
                form.Show();
                var overlay = Find<TransparentLabel>(form, "overlay");
                using (var painted = Paint(overlay))
                {
                    // Pixel (1, 40) falls in the 4-pixel border, whose stroke covers columns 0 to
                    // 3.
                    Assert.Equal(Color.FromArgb(0, 255, 255).ToArgb(), painted.GetPixel(1, 40).ToArgb());
                    // Pixel (10, 70) lies inside the border, on the back colour.
                    Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), painted.GetPixel(10, 70).ToArgb());
                }

                overlay.UseLabelBackColor = false;
                using (var painted = Paint(overlay))
                {
                    // Without the back colour, the base class shows the wallpaper, so the pixel
                    // matches the wallpaper file at the overlay's position on the form.
                    Assert.Equal(wallpaper.GetPixel(overlay.Left + 10, overlay.Top + 70).ToArgb(), painted.GetPixel(10, 70).ToArgb());
                }
            }
        }

        [Fact]
        public void AboutShowsProductAndVersion()
        {
            using (var about = new About())
            {
                about.Show();
                Assert.Equal("BravaTec Weather v1.0.0.0", Find<Control>(about, "lblVersion").Text);
            }
        }

        [Fact]
        public void SatelliteShowsTheImageAroundTheCityAndATapClosesIt()
        {
            SaveConfig(Istanbul, "Istanbul");
            // The weather is loaded first, because the SatellitePhoto constructor reads its URL.
            WeatherProvider.LoadWeather(false);
            int before = Requests("WUBLAST?lat=41.01&lon=28.97&zoom=3&width=240&height=320");
            using (var satellite = new SatellitePhoto())
            {
                // Building the form makes exactly one image request. Its URL carries the city's
                // latitude and longitude and the 240×320 screen size.
                Assert.Equal(before + 1, Requests("WUBLAST?lat=41.01&lon=28.97&zoom=3&width=240&height=320", before + 1));
                Assert.Equal(new Size(240, 320), Get<Image>(satellite, "photo").Size);
                satellite.Show();
                Tap(satellite);
                // Closing a modeless form disposes it.
                Assert.True(satellite.IsDisposed);
            }
        }

        /// <summary>
        /// Counts the matching pixels over all columns in rows top to bottom − 1.
        /// </summary>
        static int Count(Bitmap bitmap, int top, int bottom, System.Func<Color, bool> match)
        {
            int count = 0;
            for (int y = top; y < bottom; y++)
                for (int x = 0; x < bitmap.Width; x++)
                    if (match(bitmap.GetPixel(x, y)))
                        count++;
            return count;
        }
    }
}
