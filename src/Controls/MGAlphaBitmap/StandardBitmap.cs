/*
 * Wraps a System.Drawing.Bitmap as an MGBitmap that draws with Graphics.DrawImage. Each bitmap
 * created here is 32-bit, using plain RGB on Windows CE and premultiplied ARGB elsewhere.
 */
using System;

using BravaTec.Controls.MGAlphaBitmap;
using BravaTec;

namespace BravaTec.Controls.MGAlphaBitmap
{
    public class StandardBitmap : MGBitmap, IDisposable
    {
        /// <summary>
        /// Owned by this object. Dispose releases it and sets it to null, after which Width, Height
        /// and Draw would fail.
        /// </summary>
        private System.Drawing.Bitmap myBitmap;
        public StandardBitmap(int width, int height)
        {
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                myBitmap = new System.Drawing.Bitmap(width, height,
                    System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            }
            else
            {
                myBitmap = new System.Drawing.Bitmap(width, height,
                    System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            }
        }

        /// <summary>
        /// Scales the whole source into exactly width by height, with no aspect-ratio correction,
        /// so a 200 by 100 image asked for at 50 by 50 is squashed to 50 by 50. The result is a new
        /// object that owns the new bitmap; this one is unchanged.
        /// </summary>
        public override MGBitmap GetThumbnail(int width, int height)
        {
            System.Drawing.Bitmap thumbnailBitmap;
            if (System.Environment.OSVersion.Platform == PlatformID.WinCE)
            {
                thumbnailBitmap = new System.Drawing.Bitmap(width, height,
                    System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            }
            else
            {
                thumbnailBitmap = new System.Drawing.Bitmap(width, height,
                    System.Drawing.Imaging.PixelFormat.Format32bppPArgb);
            }
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(thumbnailBitmap))
            {
                g.DrawImage(myBitmap,
                    new System.Drawing.Rectangle(0, 0, width, height),
                    new System.Drawing.Rectangle(0, 0, myBitmap.Width, myBitmap.Height),
                    System.Drawing.GraphicsUnit.Pixel);
            }
            return new StandardBitmap(thumbnailBitmap);
        }

        /// <summary>
        /// Takes ownership of the given bitmap, which this object disposes later.
        /// </summary>
        public StandardBitmap(System.Drawing.Bitmap bitmap)
        {
            myBitmap = bitmap;
        }

        public StandardBitmap(System.IO.Stream stream)
        {
            // The stream goes through MGBitmap.OptimizeBitmap first, and the Bitmap is built from
            // what that returns.
            myBitmap = new System.Drawing.Bitmap(MGBitmap.OptimizeBitmap(stream));
        }

        public static StandardBitmap From(string filename)
        {
            return new StandardBitmap(new System.Drawing.Bitmap(filename));
        }

        /// <summary>
        /// Behaves like From, but any failure, such as a missing or unreadable file, becomes a null
        /// return.
        /// </summary>
        public static StandardBitmap SafeFrom(string filename)
        {
            try
            {
                return StandardBitmap.From(filename);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get { return myBitmap; }
            set { myBitmap = value; }
        }

        public override int Height
        {
            get { return myBitmap.Height; }
        }

        public override int Width
        {
            get { return myBitmap.Width; }
        }

        public override void Draw(System.Drawing.Graphics g, System.Drawing.Rectangle dstRect, System.Drawing.Rectangle srcRect)
        {
            g.DrawImage(myBitmap, dstRect, srcRect, System.Drawing.GraphicsUnit.Pixel);
        }

        public override void Dispose()
        {
            // Setting the field to null makes a second Dispose call do nothing.
            if (null != myBitmap)
            {
                myBitmap.Dispose();
                myBitmap = null;
            }
        }
    }
}
