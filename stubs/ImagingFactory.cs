// Stand-in for the handheld's imaging component (the COM class 327ABDA8-072B-11D3-9D7B-0000F81EF32E).
// There is no COM here, so System.Drawing loads the images and draws them.
using System;
using System.Drawing;
using System.IO;

namespace BravaTec.Controls.AlphaPng
{
    class ImagingFactory : IImagingFactory
    {
        public uint CreateImageFromFile(string filename, out IImage image)
        {
            image = new DrawingImage(new Bitmap(filename));
            return 0;
        }

        public uint CreateImageFromBuffer(byte[] buffer, uint size, BufferDisposalFlag disposalFlag, out IImage image)
        {
            image = new DrawingImage(new Bitmap(new MemoryStream(buffer, 0, (int)size)));
            return 0;
        }
    }

    class DrawingImage : IImage
    {
        readonly Bitmap bitmap;

        public DrawingImage(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        public uint GetImageInfo(out ImageInfo info)
        {
            info = new ImageInfo { Width = (uint)bitmap.Width, Height = (uint)bitmap.Height };
            return 0;
        }

        /// <summary>
        /// Ignores srcRect and draws the whole bitmap. The imaging component draws only srcRect's
        /// part when it is given.
        /// </summary>
        public uint Draw(IntPtr hdc, ref Rectangle dstRect, IntPtr srcRect)
        {
            using (var graphics = Graphics.FromHdc(hdc))
            {
                graphics.DrawImage(bitmap, Rectangle.FromLTRB(dstRect.X, dstRect.Y, dstRect.Width, dstRect.Height));
            }
            return 0;
        }
    }
}
