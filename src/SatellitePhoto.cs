/*
 * Downloads the satellite image while the form is built and paints it over the whole client area.
 * A tap closes the form, and disposal frees the image.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using BravaTec.Controls.MGAlphaBitmap;

namespace BravaTec
{
    /// <summary>
    /// The satellite image around the current city, filling the screen. A tap closes it.
    /// </summary>
    public class SatellitePhoto : Form
    {
        private Image photo;

        public SatellitePhoto()
        {
            // Runs in the constructor, before the form is shown, and reads WeatherProvider.weather
            // outside LoadPhoto's try, so the weather must be loaded first.
            this.photo = LoadPhoto(WeatherProvider.weather.Local.SatellitePhotoUrl);
            this.ClientSize = new Size(240, 320);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Location = new Point(0, 0);
            this.Name = "SatellitePhoto";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Satellite";
            this.WindowState = FormWindowState.Maximized;
            this.Click += new EventHandler(this.SatellitePhoto_Click);
        }

        /// <summary>
        /// As with Helper.LoadData, a failed request gives null: the screen stays blank.
        /// </summary>
        private static Image LoadPhoto(string url)
        {
            try
            {
                var req = WebRequest.Create(url);
                // Gives up on the request after 5000 ms.
                req.Timeout = 5000;
                using (var res = req.GetResponse())
                using (var stream = res.GetResponseStream())
                {
                    // GDI+ needs a bitmap's stream to stay open for the bitmap's life. The memory
                    // copy is never disposed here, so the response can close under the usings.
                    return new Bitmap(MGBitmap.OptimizeBitmap(stream));
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.photo != null)
            {
                // Stretched over the client area whatever the image's own proportions.
                e.Graphics.DrawImage(this.photo, this.ClientRectangle);
            }
        }

        private void SatellitePhoto_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.photo != null)
            {
                this.photo.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
