/*
 * Downloads forecast XML for the configured location, maps it into a WeatherData held in a static
 * field, and stores that object as an XML-serialized cache file. Later loads read the cache
 * instead, unless an update is forced. The load, save, read and delete methods build the same path
 * from Helper.configuration.LocationCode, so changing the location between calls points them at a
 * different file. Callers read the static weather field after LoadWeather returns true.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using BravaTec.Controls.AlphaPng;
using System.IO;

namespace BravaTec {
    public class WeatherProvider {
        #region fields
        /// <summary>
        /// {0} takes the raw location code, '|' included, and {1} takes "1" for metric or "0"
        /// otherwise.
        /// </summary>
        private const string accuWeatherDataUrl = "http://forecastfox.accuweather.com/adcbin/forecastfox/weather_data.asp?location={0}&metric={1}&partner=forecastfox";
        /// <summary>
        /// Written only on the fetch path; reading the cache leaves whatever earlier download it
        /// held, or null.
        /// </summary>
        private static XDocument document;
        #endregion

        #region public fields
        /// <summary>
        /// Replaced as a whole by every LoadWeather call, either by the deserialized cache or by a
        /// newly built object.
        /// </summary>
        public static WeatherData weather;
        #endregion

        #region public methods
        /// <summary>
        /// Gets data from accuweather web service
        /// </summary>
        internal static bool LoadWeather(bool isUpdate) {
            // The cache name is the location code with '|' removed, e.g. "ab|12" gives
            // data/cache_ab12.mg. An existing file is used whatever its age. isUpdate forces a
            // network fetch.
            if (File.Exists(string.Format("{0}/data/cache_{1}.mg",Helper.executablePath,Helper.configuration.LocationCode.Replace("|",""))) && !isUpdate) {
                // Returns true without checking what the file holds; a file that is not a
                // serialized WeatherData makes deserialization throw.
                Deserialize();
                return true;
            } else {
                // The new object is assigned before the download, so on a false return weather is
                // an empty WeatherData, not the earlier data.
                weather = new WeatherData();
                document = Helper.LoadData(string.Format(accuWeatherDataUrl, Helper.configuration.LocationCode, Helper.configuration.IsMetric ? "1" : "0"));

                // Returning here skips Serialize, so any existing cache file stays unchanged.
                if (document == null)
                    return false;

                // Single throws unless exactly one local element exists anywhere in the document,
                // and Element(...).Value throws on a missing child, so an absent field ends the
                // load with an exception rather than false.
                weather.Local = document.Descendants("local").Select((XElement local) => {
                    return new LocalInfo {
                        City = local.Element("city").Value,
                        GmtDiff = local.Element("gmtdiff").Value,
                        Latitude = local.Element("lat").Value,
                        Longitude = local.Element("lon").Value,
                        State = local.Element("state").Value,
                        Time = local.Element("time").Value,
                        UFDB = local.Element("ufdb").Value
                    };
                }).Single();

                // Descendants matches day elements at any depth, each becoming one ForecastDay in
                // document order; ToList runs every nested mapping now, before Serialize.
                weather.ForecastDays = document.Descendants("day").Select((XElement forecast) => {
                    return new ForecastDay {
                        DayCode = forecast.Element("daycode").Value,
                        ObservationDate = forecast.Element("obsdate").Value,
                        Sunrise = forecast.Element("sunrise").Value,
                        Sunset = forecast.Element("sunset").Value,
                        DayTime = forecast.Descendants("daytime").Select((XElement dt) => {
                            // Descendants searches only this day's subtree, so each day needs
                            // exactly one daytime and one nighttime element.
                            return new ForecastDayDetail {
                                HighTemperature = dt.Element("hightemperature").Value,
                                LongDesc = dt.Element("txtlong").Value,
                                LowTemperature = dt.Element("lowtemperature").Value,
                                MaxUvIndex = dt.Element("maxuv").Value,
                                PrecipAmount = dt.Element("precipamount").Value,
                                RainAmount = dt.Element("rainamount").Value,
                                RealFeelHigh = dt.Element("realfeelhigh").Value,
                                RealFeelLow = dt.Element("realfeellow").Value,
                                ShortDesc = dt.Element("txtshort").Value,
                                SnowAmount = dt.Element("snowamount").Value,
                                ThunderstormProbability = dt.Element("tstormprob").Value,
                                WindDirection = dt.Element("winddirection").Value,
                                WindGust = dt.Element("windgust").Value,
                                WindSpeed = dt.Element("windspeed").Value,
                                WeatherIcon = dt.Element("weathericon").Value
                            };
                        }).Single(),
                        NightTime = forecast.Descendants("nighttime").Select((XElement dt) => {
                            // Mirrors the daytime mapping field for field; a field added to one
                            // should be added to the other.
                            return new ForecastDayDetail {
                                HighTemperature = dt.Element("hightemperature").Value,
                                LongDesc = dt.Element("txtlong").Value,
                                LowTemperature = dt.Element("lowtemperature").Value,
                                MaxUvIndex = dt.Element("maxuv").Value,
                                PrecipAmount = dt.Element("precipamount").Value,
                                RainAmount = dt.Element("rainamount").Value,
                                RealFeelHigh = dt.Element("realfeelhigh").Value,
                                RealFeelLow = dt.Element("realfeellow").Value,
                                ShortDesc = dt.Element("txtshort").Value,
                                SnowAmount = dt.Element("snowamount").Value,
                                ThunderstormProbability = dt.Element("tstormprob").Value,
                                WindDirection = dt.Element("winddirection").Value,
                                WindGust = dt.Element("windgust").Value,
                                WindSpeed = dt.Element("windspeed").Value,
                                WeatherIcon = dt.Element("weathericon").Value
                            };
                        }).Single()
                    };
                }).ToList();

                // As with local, exactly one currentconditions element must exist.
                weather.CurrentCondition = document.Descendants("currentconditions").Select((XElement current) => {
                    return new Current {
                        Humidity = current.Element("humidity").Value,
                        Precip = current.Element("precip").Value,
                        Pressure = current.Element("pressure").Value,
                        RealFeel = current.Element("realfeel").Value,
                        Temperature = current.Element("temperature").Value,
                        UvIndex = current.Element("uvindex").Value,
                        Visibility = current.Element("visibility").Value,
                        WeatherIcon = current.Element("weathericon").Value,
                        WeatherText = current.Element("weathertext").Value,
                        WindGusts = current.Element("windgusts").Value,
                        WindSpeed = current.Element("windspeed").Value,
                        WindDirection = current.Element("winddirection").Value
                    };
                }).Single();

                // Reached only after all three mappings succeed, so this path never caches partial
                // data.
                Serialize();

                return true;
            }
        }

        /// <summary>
        /// FileMode.Create overwrites an existing cache; the data directory must already exist or
        /// the stream constructor throws.
        /// </summary>
        static void Serialize() {
            using (FileStream stream = new FileStream(string.Format("{0}/data/cache_{1}.mg", Helper.executablePath, Helper.configuration.LocationCode.Replace("|","")), FileMode.Create)) {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(WeatherData));
                serializer.Serialize(stream, weather);
                stream.Close();
            }
        }

        /// <summary>
        /// FileMode.Open throws for a missing file, which LoadWeather rules out by checking
        /// existence first.
        /// </summary>
        static void Deserialize() {
            using (FileStream stream = new FileStream(string.Format("{0}/data/cache_{1}.mg", Helper.executablePath, Helper.configuration.LocationCode.Replace("|","")), FileMode.Open)) {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(WeatherData));
                weather = (WeatherData)serializer.Deserialize(stream);
                stream.Close();
            }
        }

        internal static void DeleteCachedFile() {
            // Removes only the current location's cache so the next LoadWeather(false) fetches
            // again; a missing file is not an error, a missing data directory is.
            File.Delete(string.Format("{0}/data/cache_{1}.mg", Helper.executablePath, Helper.configuration.LocationCode.Replace("|","")));
        }
        #endregion
    }
}
