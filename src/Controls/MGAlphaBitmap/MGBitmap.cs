using System;
using System.Drawing;
using System.IO;

namespace BravaTec.Controls.MGAlphaBitmap
{
    /// <summary>
    /// A bitmap that can be scaled to a thumbnail and drawn. From gives a StandardBitmap.
    /// </summary>
    public abstract class MGBitmap : IDisposable
    {
        public abstract int Width { get; }
        public abstract int Height { get; }

        /// <summary>
        /// srcRect is in this bitmap's own pixels.
        /// </summary>
        public abstract void Draw(Graphics g, Rectangle dstRect, Rectangle srcRect);
        public abstract MGBitmap GetThumbnail(int width, int height);
        public abstract void Dispose();

        public static MGBitmap From(string filename)
        {
            return StandardBitmap.From(filename);
        }

        /// <summary>
        /// Reads the whole stream into memory, so that the bitmap made from it can seek and does
        /// not hang on the source.
        /// </summary>
        public static Stream OptimizeBitmap(Stream stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            memory.Position = 0;
            return memory;
        }
    }
}
