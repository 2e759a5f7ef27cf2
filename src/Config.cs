/*
 * Holds the application's display and location settings and moves them between memory and two XML
 * files beside the executable. Config nests ScrollSettings and OverlaySettings, whose colors are
 * stored as int arrays so XmlSerializer can write them, and ConvertArrayToColor turns them back
 * into Color values. The shared instance lives in Helper.configuration. Deserialize fills it from
 * config.mg and then cities.mg, Serialize writes it back to the same two files, and AddNewCity
 * edits its city list in place. The city list is kept out of config.mg and stored in its own file.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;

namespace BravaTec
{
    /// <summary>
    /// Scroll color and text visibility
    /// </summary>
    public class ScrollSettings
    {
        /// <summary>
        /// Colors here and in the classes below are three ints that ConvertArrayToColor reads as
        /// red, green and blue, so each entry must lie in 0 to 255.
        /// </summary>
        int[] m_ForeColor = new int[] { 75, 76, 76 };
        public int[] ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; } }

        int[] m_SelectedColor = new int[] { 255, 255, 255 };
        public int[] SelectedColor { get { return m_SelectedColor; } set { m_SelectedColor = value; } }

        bool m_ShowSummary = true;
        public bool ShowSummary { get { return m_ShowSummary; } set { m_ShowSummary = value; } }

        string m_FontName = "tahoma";
        public string FontName { get { return m_FontName; } set { m_FontName = value; } }
    }

    /// <summary>
    /// Overlay settings for colors, border, font and background
    /// </summary>
    public class OverlaySettings
    {
        int[] m_ForeColor = new int[] { 255, 255, 255 };
        public int[] ForeColor { get { return m_ForeColor; } set { m_ForeColor = value; } }

        int[] m_BorderColor = new int[] { 255, 255, 255 };
        public int[] BorderColor { get { return m_BorderColor; } set { m_BorderColor = value; } }

        int m_BorderWidth = 2;
        public int BorderWidth { get { return m_BorderWidth; } set { m_BorderWidth = value; } }

        string m_FontName = "tahoma";
        public string FontName { get { return m_FontName; } set { m_FontName = value; } }

        int[] m_BackColor = new int[] { 255, 255, 255 };
        public int[] BackColor { get { return m_BackColor; } set { m_BackColor = value; } }

        bool m_UseBackColor;
        public bool UseBackColor { get { return m_UseBackColor; } set { m_UseBackColor = value; } }

        string m_Background = string.Empty;
        public string Background { get { return m_Background; } set { m_Background = value; } }

        bool m_UseParentBackground = true;
        public bool UseParentBackground { get { return m_UseParentBackground; } set { m_UseParentBackground = value; } }
    }

    /// <summary>
    /// Internal application configuration
    /// </summary>
    public class Config
    {
        // Application wide location code
        string m_LocationCode = string.Empty;
        /// <summary>
        /// Starts false unless config.mg or a caller sets it.
        /// </summary>
        bool m_ShadowEffect;
        /// <summary>
        /// Never null after construction; Deserialize replaces it with the list read from
        /// cities.mg.
        /// </summary>
        List<Location> m_Cities;


        /// <summary>
        /// Weather location code
        /// </summary>
        public string LocationCode { get { return m_LocationCode; } set { m_LocationCode = value; } }

        /// <summary>
        /// Units metric or imperial
        /// </summary>
        public bool IsMetric { get; set; }

        /// <summary>
        /// Icon path
        /// </summary>
        string m_Icons = "SampleIcons";
        public string Icons { get { return m_Icons; } set { m_Icons = value; } }

        /// <summary>
        /// Background image path
        /// </summary>
        string m_BackgroundImage = BravaTec.Helper.executablePath + "gfx/Wallpaper.jpg";
        public string BackgroundImage { get { return m_BackgroundImage; } set { m_BackgroundImage = value; } }

        int[] m_WeatherForeColor = new int[] { 160, 160, 160 };
        public int[] WeatherForeColor { get { return m_WeatherForeColor; } set { m_WeatherForeColor = value; } }

        string m_FontName = "tahoma";
        public string FontName { get { return m_FontName; } set { m_FontName = value; } }

        public bool ShadowEffect { get { return m_ShadowEffect; } set { m_ShadowEffect = value; } }

        int[] m_ShadowColor = new int[] { 255, 255, 255 };
        public int[] ShadowColor { get { return m_ShadowColor; } set { m_ShadowColor = value; } }

        /// <summary>
        /// All three are created in the constructor, so a fresh Config never has them null. A
        /// loaded Config keeps these defaults for any element that config.mg lacks.
        /// </summary>
        public ScrollSettings LeftScroll { get; set; }
        public ScrollSettings RightScroll { get; set; }
        public OverlaySettings Overlay { get; set; }

        /// <summary>
        /// Excluded from config.mg so the cities can be written to and read from cities.mg on their
        /// own.
        /// </summary>
        [XmlIgnore]
        public List<Location> Cities { get { return m_Cities; } set { m_Cities = value; } }

        /// <summary>
        /// XmlSerializer calls this parameterless constructor before filling in values, so the
        /// defaults here and in the field initializers apply to anything the file omits.
        /// </summary>
        public Config()
        {
            m_Cities = new List<Location>();

            RightScroll = new ScrollSettings();
            LeftScroll = new ScrollSettings();
            Overlay = new OverlaySettings();
        }

        /// <summary>
        /// Returns the code of the first city whose name matches exactly; the comparison is
        /// case-sensitive.
        /// </summary>
        public string GetCodeByCityName(string cityName)
        {
            return m_Cities.Find(city => city.City == cityName).Code;
        }

        /// <summary>
        /// Never grows the list. It reuses the first entry whose Code is still "City1" and copies
        /// the new code, city and state into it. When no such entry remains, only a notice is
        /// shown. It works on Helper.configuration rather than on an instance, and it does not
        /// save: Serialize must run for the change to persist.
        /// </summary>
        public static void AddNewCity(Location newCity)
        {
            if (Helper.configuration.Cities.FindIndex(city => city.Code == "City1") == -1)
            {
                MessageBox.Show("supports up to ten locations.", "", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }
            else
            {
                // The same search as above, now known to find an entry.
                var i = Helper.configuration.Cities.FindIndex(city => city.Code == "City1");
                Helper.configuration.Cities[i].Code = newCity.Code;
                Helper.configuration.Cities[i].City = newCity.City;
                Helper.configuration.Cities[i].State = newCity.State;


                MessageBox.Show(string.Format("{0} added", newCity.City));
            }

        }


        /// <summary>
        /// FileMode.Create creates or truncates each file, so every save fully replaces the
        /// previous contents. Helper.configuration must be set before this is called.
        /// </summary>
        public static void Serialize()
        {
            using (var stream = new FileStream(Helper.executablePath + "config.mg", FileMode.Create))
            {
                var ser = new XmlSerializer(typeof(BravaTec.Config));
                ser.Serialize(stream, Helper.configuration);
                stream.Close();
            }
            // The first serializer skips Cities because of XmlIgnore, so the list is written here
            // on its own.
            using (var stream = new FileStream(Helper.executablePath + "cities.mg", FileMode.Create))
            {
                var ser = new XmlSerializer(typeof(List<Location>));
                ser.Serialize(stream, Helper.configuration.Cities);
                stream.Close();
            }
        }

        /// <summary>
        /// With no config.mg, the data folder is created, the city dialog is shown modally, and
        /// Helper.configuration is not assigned here. Otherwise config.mg is read first, because
        /// that step creates the Config whose Cities and LocationCode the second step fills.
        /// </summary>
        public static void Deserialize()
        {
            if (!File.Exists(Helper.executablePath + "config.mg"))
            {
                Directory.CreateDirectory(Helper.executablePath + "data");

                using (var cd = new BravaTec.AddCityDialog())
                {
                    cd.ShowDialog();
                }
            }
            else
            {
                using (var stream = new FileStream(Helper.executablePath + "config.mg", FileMode.Open))
                {
                    var ser = new XmlSerializer(typeof(Config));
                    Helper.configuration = (Config)ser.Deserialize(stream);
                    stream.Close();
                }
                // cities.mg must exist whenever config.mg does, since FileMode.Open throws on a
                // missing file.
                using (var stream = new FileStream(Helper.executablePath + "cities.mg", FileMode.Open))
                {
                    var ser = new XmlSerializer(typeof(List<Location>));
                    Helper.configuration.Cities = (List<Location>)ser.Deserialize(stream);
                    // The first stored city becomes the active location, so cities.mg must hold at
                    // least one entry or this indexing throws.
                    Helper.configuration.LocationCode = Helper.configuration.Cities[0].Code;
                    stream.Close();
                }
            }

        }

        /// <summary>
        /// Reads only the first three entries: {75, 76, 76} gives red 75, green 76 and blue 76 at
        /// full alpha. An array with fewer than three entries, or any value outside 0 to 255,
        /// throws.
        /// </summary>
        internal static Color ConvertArrayToColor(int[] rgb)
        {
            return Color.FromArgb(rgb[0], rgb[1], rgb[2]);
        }
    }
}
