using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BravaTec.Tests
{
    public class WeatherTests : ProgramTest
    {
        [Fact]
        public void LoadWeatherFetchesOnceThenReadsTheCache()
        {
            SaveConfig(Istanbul, "Istanbul");
            int before = Requests("weather_data.asp");

            Assert.True(WeatherProvider.LoadWeather(false));
            // Requests waits until the count reaches before + 1 and then checks that no further
            // request arrived.
            Assert.Equal(before + 1, Requests("weather_data.asp", before + 1));
            var fetched = WeatherProvider.weather;
            Assert.Equal("Istanbul", fetched.Local.City);
            Assert.Equal(5, fetched.ForecastDays.Count);
            Assert.Equal(fetched.ForecastDays[0].DayCode.Substring(0, 3), fetched.ForecastDays[0].ShortDay);
            // The cache name is the location code with the bars removed: EUR|TR|TU001|ISTANBUL
            // gives cache_EURTRTU001ISTANBUL.mg.
            Assert.True(File.Exists(Helper.executablePath + "data/cache_EURTRTU001ISTANBUL.mg"));

            // A second load without update builds a new object whose fields match the first.
            // Waiting for before + 2 and still seeing before + 1 shows that no request was sent.
            Assert.True(WeatherProvider.LoadWeather(false));
            Assert.NotSame(fetched, WeatherProvider.weather);
            Assert.Equal(fetched.Local.Time, WeatherProvider.weather.Local.Time);
            Assert.Equal(fetched.CurrentCondition.Humidity, WeatherProvider.weather.CurrentCondition.Humidity);
            Assert.Equal(fetched.ForecastDays[4].ObservationDate, WeatherProvider.weather.ForecastDays[4].ObservationDate);
            Assert.Equal(fetched.ForecastDays[4].NightTime.WindDirection, WeatherProvider.weather.ForecastDays[4].NightTime.WindDirection);
            Assert.Equal(before + 1, Requests("weather_data.asp", before + 2));
        }

        [Fact]
        public void AnUpdateFetchesAfreshAndAnUnknownCodeGivesFalse()
        {
            SaveConfig(Istanbul, "Istanbul");
            int before = Requests("weather_data.asp");
            WeatherProvider.LoadWeather(false);

            // Passing true fetches again even though a cache file is present.
            Assert.True(WeatherProvider.LoadWeather(true));
            Assert.Equal(before + 2, Requests("weather_data.asp", before + 2));

            Helper.configuration.LocationCode = "EUR|XX|NOWHERE";
            // An unknown location code makes LoadWeather return false.
            Assert.False(WeatherProvider.LoadWeather(false));
        }

        [Fact]
        public void SearchListsEveryMatchAndSaysWhenThereIsNone()
        {
            var list = new ListBox();
            var cities = new List<Location>();

            // cities is filled in step with the list, so index 1 in both refers to Londonderry.
            Helper.SearchCity("lon", list, ref cities);
            Assert.Equal(new[] { "London - England", "Londonderry - Northern Ireland", "New London - CT" }, list.Items.Cast<string>());
            Assert.Equal("EUR|UK|UK002|LONDONDERRY", cities[1].Code);

            // A search with no match shows one message box and leaves the earlier list and cities
            // as they were.
            Assert.Equal(new[] { "No location provided" }, Answering(DialogResult.OK, () => Helper.SearchCity("zzz", list, ref cities)));
            Assert.Equal(3, list.Items.Count);
            Assert.Equal(3, cities.Count);
        }
    }
}
