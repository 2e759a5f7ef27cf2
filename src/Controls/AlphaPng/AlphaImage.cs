using System;
using System.Drawing;
using System.Reflection;
using System.IO;

namespace BravaTec.Controls.AlphaPng {
    /// <summary>
    /// Wraps an IImage from the COM imaging factory and caches its pixel size for layout.
    /// </summary>
    public sealed class AlphaImage {
        private IImage _image;
        private Size _size;

        public static AlphaImage CreateFromAssemblyResource(Assembly assembly, string resourceName) {
            AlphaImage image = new AlphaImage();
            image.SetImage(CreateIImageFromAssemblyResource(assembly, resourceName));
            return image;
        }

        public static AlphaImage CreateFromFile(string path) {
            AlphaImage image = new AlphaImage();
            image.SetImage(CreateIImageFromFile(path));
            return image;
        }

        private static IImage CreateIImageFromAssemblyResource(Assembly assembly, string resourceName) {
            IImage image;

            IImagingFactory factory = CreateIImagingFactory();
            MemoryStream imageStream = (MemoryStream)assembly.GetManifestResourceStream(resourceName);
            byte[] imageBuffer = imageStream.GetBuffer();

            // GetBuffer can return more bytes than the resource holds, so only Length bytes go to
            // the factory.
            factory.CreateImageFromBuffer(imageBuffer, (uint)(imageStream.Length), BufferDisposalFlag.BufferDisposalFlagNone, out image);

            return image;
        }

        private static IImage CreateIImageFromFile(string path) {
            IImage image;

            CreateIImagingFactory().CreateImageFromFile(path, out image);

            return image;
        }

        /// <summary>
        /// Every call creates a new factory instance. None is kept between loads. The handheld's
        /// COM class 327ABDA8-072B-11D3-9D7B-0000F81EF32E can't be had here, so this is the
        /// System.Drawing stand-in from stubs/.
        /// </summary>
        private static IImagingFactory CreateIImagingFactory() {
            return new ImagingFactory();
        }

        /// <summary>
        /// Renders a <see cref="AlphaImage"/> onto the specified surface.
        /// </summary>
        public void Draw(Graphics surface, Rectangle destination) {
            // What surface has drawn so far is flushed first: Mono's GetHdc does not, and would
            // let it cover the image. The device context must be released before the Graphics
            // object is used again.
            surface.Flush();
            IntPtr hdc = surface.GetHdc();

            this._image.Draw(hdc, ref destination, IntPtr.Zero);

            surface.ReleaseHdc(hdc);
        }

        private void SetImage(IImage image) {
            this._image = image;

            ImageInfo info;

            this._image.GetImageInfo(out info);

            // The size is read once here, so the Size property never calls into COM.
            this._size = new Size((int)info.Width, (int)info.Height);
        }

        public Size Size {
            get { return this._size; }
        }
    }
}
