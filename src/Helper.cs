/*
 * Collects shared helpers: HTTP fetching, a city search that fills a list box, a connectivity
 * probe, a screen-area copy through BitBlt, and the process-wide configuration and base path.
 * LoadData fetches a URL and returns its XML with all namespaces stripped, or null on any network
 * failure. SearchCity builds on LoadData and HasConnection. Config reads and writes its shared
 * instance through the static fields here.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
namespace BravaTec
{
    class Helper
    {
        /// <summary>
        /// Copies pixels between device contexts; GetScreenshot uses it.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern bool BitBlt(IntPtr hdc, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, int dwRop);
        
        /// <summary>
        /// Any failure while fetching leaves src empty, so the method returns null rather than
        /// throwing. A non-empty body is parsed and then passed through RemoveNamespace.
        /// </summary>
        internal static XDocument LoadData(string url)
        {
            XDocument doc = null;
            WebRequest req = null;
            HttpWebResponse res = null;
            Stream stream = null;
            StreamReader reader = null;
            string src = string.Empty;
            try
            {
                req = WebRequest.Create(url);
                req.Credentials = CredentialCache.DefaultCredentials;
                // Five seconds. A timeout lands in the catch below, which closes any response,
                // and the method then returns null.
                req.Timeout = 5000;
                res = (HttpWebResponse)req.GetResponse();
                stream = res.GetResponseStream();
                // The body is always decoded as UTF-8, whatever the response declares.
                reader = new StreamReader(stream, Encoding.GetEncoding("utf-8"));
                src = reader.ReadToEnd();
                reader.Close();
                stream.Close();
                res.Close();
            }
            catch (Exception)
            {
                if (res != null)
                    res.Close();
            }
            if (!string.IsNullOrEmpty(src))
            {
                doc = XDocument.Load(new StringReader(src));
            }

            return RemoveNamespace(doc);
            
        }
        /// <summary>
        /// Rewrites the document in place: every element moves to no namespace, xmlns declarations
        /// are dropped, and prefixed attributes are rebuilt under their local names. For example,
        /// an element a:city with a:id="5" becomes city with id="5". This lets callers look up
        /// plain names such as Element("adc_database").
        /// </summary>
        private static XDocument RemoveNamespace(XDocument doc)
        {
            if (doc == null)
                return null;

            foreach (var el in doc.Root.DescendantsAndSelf())
            {
                if (el.Name.Namespace != XNamespace.None)
                    el.Name = XNamespace.None.GetName(el.Name.LocalName);

                // Attributes are rebuilt only when one of them needs changing; other elements keep
                // their attributes as they are.
                if (el.Attributes().Where(
                      a => a.IsNamespaceDeclaration || a.Name.Namespace != XNamespace.None).Any())
                {
                    el.ReplaceAttributes((from a in el.Attributes()
                                          where !a.IsNamespaceDeclaration
                                          select a.Name.Namespace == XNamespace.None ? a : new XAttribute(
                                                  XNamespace.None.GetName(a.Name.LocalName), a.Value)));
                }
            }
            return doc;
        }
        /// <summary>
        /// Unlike LoadData, this sets no timeout and catches nothing, so network errors reach the
        /// caller. The body is decoded with the system default encoding.
        /// </summary>
        internal static string GetData(string url)
        {
           
            WebRequest req = WebRequest.Create(url);
            req.Credentials = CredentialCache.DefaultCredentials;
            HttpWebResponse res = (HttpWebResponse)req.GetResponse();
            Stream stream = res.GetResponseStream();
            StreamReader reader = new StreamReader(stream, Encoding.Default);
            string data = reader.ReadToEnd();
            reader.Close();
            stream.Close();
            res.Close();

            return data;
        }

        /// <summary>
        /// Does nothing when HasConnection fails or LoadData returns null, leaving cities and the
        /// list box as they were. Otherwise cities is replaced through ref, and each result is
        /// appended to lbResults as "City - State" in the same order, so the new entries line up
        /// index by index with cities only if the box started empty.
        /// </summary>
        internal static void SearchCity(string search, ListBox lbResults, ref List<Location> cities)
        {
            if (!HasConnection())
                return;
            // The search text is escaped so spaces and symbols survive in the query string.
            XDocument doc = LoadData(string.Format("http://forecastfox.accuweather.com/adcbin/forecastfox/locate_city.asp?location={0}", Uri.EscapeDataString(search)));
            if (doc == null)
                return;

            string hasResults = doc.Element("adc_database").Element("citylist").Attribute("intl").Value;

            // A citylist intl attribute of "0" ends the search with a message and leaves cities
            // unchanged.
            if (hasResults == "0")
            {
                MessageBox.Show("No location provided");
                return;
            }
            cities = (doc.Descendants("location").Select(city => new Location
                       {
                           Code = city.Attribute("location").Value,
                           City = city.Attribute("city").Value,
                           State = city.Attribute("state").Value,
                       })).ToList<Location>();

            cities.ForEach(city => lbResults.Items.Add(String.Format("{0} - {1}", city.City, city.State)));
        }


        /// <summary>
        /// Ends with a slash, so file names can be appended directly, e.g. executablePath +
        /// "config.mg".
        /// </summary>
        internal static string executablePath = string.Format("{0}/", System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));

        /// <summary>
        /// Shared by the whole application. It stays null until assigned, which Config.Deserialize
        /// does when config.mg exists.
        /// </summary>
        internal static Config configuration = null;

        /// <summary>
        /// Sends one request to a public site with a five-second timeout. Any exception gives
        /// false; otherwise the result stays true, and the response is closed so its connection is
        /// released.
        /// </summary>
        internal static bool HasConnection()
        {
            bool hasConnection = true;

            try
            {
                HttpWebResponse response = null;
                HttpWebRequest request = WebRequest.Create("http://www.google.com") as HttpWebRequest;
                
                if (request != null)
                {
                    request.Timeout = 5000; 
                    response = request.GetResponse() as HttpWebResponse;
                    if (request.HaveResponse && response != null) {
                        hasConnection = true;
                    }
                }
                
                if (response != null)
                {
                    response.Close();
                }
            }
            catch
            {
                hasConnection = false;
            }

            return hasConnection;
        }

        /// <summary>
        /// Copies the area rect of gx into a new bitmap of the same size, placed at the bitmap's
        /// origin. The caller owns and must dispose the returned bitmap; gx is left undisposed.
        /// </summary>
        public static Bitmap GetScreenshot(Graphics gx, Rectangle rect) {
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            Graphics bmpGx = Graphics.FromImage(bmp);
            IntPtr hdc = bmpGx.GetHdc(), hdcSrc = gx.GetHdc();
            BitBlt(hdc, 0, 0, rect.Width, rect.Height, hdcSrc,
            rect.Left, rect.Top, 13369376);
            // Both device contexts go back before either Graphics is used or disposed again.
            gx.ReleaseHdc(hdcSrc);
            bmpGx.ReleaseHdc(hdc);
            bmpGx.Dispose();
            return bmp;

        }
    }
}
