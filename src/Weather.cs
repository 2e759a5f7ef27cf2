/*
 * Plain data types for one location's weather. WeatherData groups local details, current
 * conditions and a list of forecast days, and each day is split into daytime and night detail.
 * Every value is kept as a string, so any conversion to numbers happens outside these types.
 * LocalInfo also builds a satellite image request from its coordinates.
 */
using System.Collections.Generic;

namespace BravaTec
{
    public class LocalInfo
    {
        public string UFDB { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string Time { get; set; }
        public string GmtDiff { get; set; }
        /// <summary>
        /// A public field, not a property. SatellitePhotoUrl reads it on each call, so changing it
        /// changes the next URL.
        /// </summary>
        public string SatelliteZoomLevel = "3";
        /// <summary>
        /// Rebuilt on each read from Latitude, Longitude and SatelliteZoomLevel, inserted as they
        /// are; the requested image size is fixed at 240 by 320.
        /// </summary>
        public string SatellitePhotoUrl
        {
            get
            {
                return string.Format("http://wublast.wunderground.com/cgi-bin/WUBLAST?lat={0}&lon={1}&zoom={2}&width=240&height=320&key=sat_ir4&basemap=1&gtt=108&borders=1&timelabel=0&proj=ll",
                                               Latitude, Longitude, SatelliteZoomLevel);
            }
        }
    }
    public class WeatherData
    {
        public LocalInfo Local { get; set; }
        public Current CurrentCondition { get; set; }
        public List<ForecastDay> ForecastDays { get; set; }
    }

    public class Current
    {
        public string Humidity { get; set; }
        public string Precip { get; set; }
        public string Pressure { get; set; }
        public string RealFeel { get; set; }
        public string Temperature { get; set; }
        public string UvIndex { get; set; }
        public string Visibility { get; set; }
        public string WeatherIcon { get; set; }
        public string WeatherText { get; set; }
        public string WindGusts { get; set; }
        public string WindSpeed { get; set; }
        public string WindDirection { get; set; }
    }
    public class ForecastDayDetail
    {
        public string HighTemperature { get; set; }
        public string LongDesc { get; set; }
        public string LowTemperature { get; set; }
        public string MaxUvIndex { get; set; }
        public string PrecipAmount { get; set; }
        public string RainAmount { get; set; }
        public string RealFeelHigh { get; set; }
        public string RealFeelLow { get; set; }
        public string ShortDesc { get; set; }
        public string SnowAmount { get; set; }
        public string ThunderstormProbability { get; set; }
        public string WindDirection { get; set; }
        public string WindGust { get; set; }
        public string WindSpeed { get; set; }
        public string WeatherIcon { get; set; }
    }
    public class ForecastDay
    {
        public string DayCode { get; set; }
        public string ObservationDate { get; set; }
        public string Sunrise { get; set; }
        public string Sunset { get; set; }
        /// <summary>
        /// Daytime and night detail are separate objects, and either stays null until assigned.
        /// </summary>
        public ForecastDayDetail DayTime { get; set; }
        public ForecastDayDetail NightTime { get; set; }
        /// <summary>
        /// The first three letters of DayCode: "Monday" gives "Mon". Derived, so not cached.
        /// </summary>
        public string ShortDay
        {
            // Throws when DayCode is null or shorter than three characters.
            get { return DayCode.Substring(0, 3); }
        }
    }
}
