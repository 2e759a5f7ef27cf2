using System.Drawing;
using System.Windows.Forms;

namespace BravaTec.Controls.TransparentObjects
{
    /// <summary>
    /// Paints, as its background, the part of the parent's IControlBackground.BackgroundImage
    /// that lies under it, so it looks see-through on the parent's wallpaper. A parent without
    /// such an image gives its BackColor.
    /// </summary>
    public class TransparentControlBase : Control
    {
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            var parent = this.Parent as IControlBackground;
            if (parent != null && parent.BackgroundImage != null)
            {
                e.Graphics.DrawImage(parent.BackgroundImage, this.ClientRectangle, this.Bounds, GraphicsUnit.Pixel);
            }
            else if (this.Parent != null)
            {
                e.Graphics.Clear(this.Parent.BackColor);
            }
        }
    }
}
