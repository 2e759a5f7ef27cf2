using System;
using System.Drawing;
using System.Runtime.InteropServices;

namespace BravaTec.Controls.AlphaPng
{
    /// <summary>
    /// The handheld imaging component's interfaces, with the members this program calls.
    /// </summary>
    public interface IImagingFactory
    {
        uint CreateImageFromFile(string filename, out IImage image);
        uint CreateImageFromBuffer(byte[] buffer, uint size, BufferDisposalFlag disposalFlag, out IImage image);
    }

    public interface IImage
    {
        uint GetImageInfo(out ImageInfo info);
        /// <summary>
        /// dstRect carries a RECT: left, top, right and bottom in X, Y, Width and Height.
        /// </summary>
        uint Draw(IntPtr hdc, ref Rectangle dstRect, IntPtr srcRect);
    }

    public struct ImageInfo
    {
        public uint Width;
        public uint Height;
    }

    public enum BufferDisposalFlag
    {
        BufferDisposalFlagNone
    }

    /// <summary>
    /// The native BLENDFUNCTION: four bytes, in this order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BlendFunction
    {
        public byte BlendOp;
        public byte BlendFlags;
        public byte SourceConstantAlpha;
        public byte AlphaFormat;
    }
}
