using System.Drawing;

namespace BravaTec.Controls
{
    /// <summary>
    /// A parent that hands its background images to the transparent controls placed on it.
    /// </summary>
    public interface IControlBackground
    {
        Image BackgroundImage { get; }
        Image BrighterBackgroundImage { get; }
        Image DarkerBackgroundImage { get; }
    }
}
