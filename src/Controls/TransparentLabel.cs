/*
 * Draws a label over the parent's wallpaper, which the base class paints as the background.
 * Changes to TextAlign and Text repaint at once. The other properties are plain auto-properties,
 * so a change to them shows only at the next repaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BravaTec.Controls.TransparentObjects;

namespace BravaTec.Controls
{
    /// <summary>
    /// A label on the parent's wallpaper. Over that lie, unless Transparent is set, the Background
    /// image or, with UseLabelBackColor, the BackColor; then the border and the text, its shadow
    /// first when ShadowEffect is on.
    /// </summary>
    public class TransparentLabel : TransparentControlBase
    {
        ContentAlignment m_TextAlign = ContentAlignment.TopLeft;
        public ContentAlignment TextAlign { get { return m_TextAlign; } set { m_TextAlign = value; this.Invalidate(); } }

        public bool ShadowEffect { get; set; }
        public Color ShadowColor { get; set; }
        public Point ShadowOffset { get; set; }
        public int BordersWidth { get; set; }
        public Color BordersColor { get; set; }
        public Image Background { get; set; }
        public bool UseLabelBackColor { get; set; }
        public bool Transparent { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (!this.Transparent)
            {
                if (this.Background != null)
                {
                    // The image is stretched over the whole client area.
                    e.Graphics.DrawImage(this.Background, this.ClientRectangle);
                }
                else if (this.UseLabelBackColor)
                {
                    using (var brush = new SolidBrush(this.BackColor))
                    {
                        e.Graphics.FillRectangle(brush, this.ClientRectangle);
                    }
                }
            }
            if (this.BordersWidth > 0)
            {
                using (var pen = new Pen(this.BordersColor, this.BordersWidth))
                {
                    // A pen straddles its line, so insetting by half the width keeps the stroke
                    // inside. Width 4 on a 100×40 label gives a rectangle at (2, 2) sized 96×36,
                    // whose stroke covers pixels 0 to 3 at the left and top edges.
                    e.Graphics.DrawRectangle(pen, this.BordersWidth / 2, this.BordersWidth / 2,
                                             this.Width - this.BordersWidth, this.Height - this.BordersWidth);
                }
            }
            // ContentAlignment keeps left, centre and right in bits 0, 1 and 2 of each row of four.
            int align = (int)this.TextAlign;
            using (var format = new StringFormat())
            {
                // MiddleCenter is 0x20: it has no bit of 0x111 but one of 0x222, so it gives
                // Center. BottomRight, 0x400, matches neither and gives Far.
                format.Alignment = (align & 0x111) != 0 ? StringAlignment.Near : (align & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                // Top values lie below 0x10, Middle ones from 0x10 to 0x40, and Bottom ones from
                // 0x100 up.
                format.LineAlignment = align < 0x10 ? StringAlignment.Near : align < 0x100 ? StringAlignment.Center : StringAlignment.Far;
                if (this.ShadowEffect)
                {
                    var shadow = this.ClientRectangle;
                    // The shadow has the same size as the text box, moved by ShadowOffset. It is
                    // drawn first so the main text covers it.
                    shadow.Offset(this.ShadowOffset);
                    using (var brush = new SolidBrush(this.ShadowColor))
                    {
                        e.Graphics.DrawString(this.Text, this.Font, brush, shadow, format);
                    }
                }
                using (var brush = new SolidBrush(this.ForeColor))
                {
                    e.Graphics.DrawString(this.Text, this.Font, brush, this.ClientRectangle, format);
                }
            }
        }
    }
}
