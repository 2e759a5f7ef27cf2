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
        /// Kept as a string because it goes straight into the image URL.
        /// </summary>
        public string SatelliteZoomLevel = "3";
        /// <summary>
        /// Requests a 240x320 image centred on Latitude and Longitude. Both strings are placed into
        /// the query exactly as stored.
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
}
