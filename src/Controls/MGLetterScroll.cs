using System;
using System.Drawing;
using System.Windows.Forms;
using BravaTec.Controls.TransparentObjects;

namespace BravaTec.Controls
{
    /// <summary>
    /// A thin strip whose entries share its height from top to bottom, each shown by its first
    /// letter. A press or drag selects the entry under the pointer before the MouseMove handlers
    /// run, and the release raises ValueChanged.
    /// </summary>
    public class MGLetterScroll : TransparentControlBase
    {
        public string[] values;
        /// <summary>
        /// Draws no letters while set.
        /// </summary>
        public bool hidden;
        string m_Value;
        bool m_ShowSummary = true;

        public event EventHandler ValueChanged;

        public Point TextOffset { get; set; }
        public Color SelectedColor { get; set; }
        public bool ShowSummary { get { return m_ShowSummary; } set { m_ShowSummary = value; } }

        /// <summary>
        /// The first entry until one is chosen or set. It is kept when values is reassigned, even
        /// where the new values no longer hold it.
        /// </summary>
        public string Value
        {
            get { return m_Value ?? (values != null && values.Length > 0 ? values[0] : null); }
            set { m_Value = value; }
        }

        /// <summary>
        /// Redraws the strip from values and Value.
        /// </summary>
        public void ResetAnimation()
        {
            this.Invalidate();
        }

        void SelectAt(int y)
        {
            if (values == null || values.Length == 0)
                return;
            m_Value = values[Math.Max(0, Math.Min(values.Length - 1, y * values.Length / this.Height))];
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.SelectAt(e.Y);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // A stylus moves only while it presses; a mouse with no button down is passing over.
            if (e.Button == MouseButtons.None)
                return;
            this.SelectAt(e.Y);
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (ValueChanged != null)
                ValueChanged(this, EventArgs.Empty);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (hidden || !ShowSummary || values == null || values.Length == 0)
                return;
            int selected = Array.IndexOf(values, this.Value);
            using (var fore = new SolidBrush(this.ForeColor))
            using (var selectedBrush = new SolidBrush(this.SelectedColor))
            {
                for (int i = 0; i < values.Length; i++)
                {
                    e.Graphics.DrawString(values[i].Substring(0, 1), this.Font, i == selected ? selectedBrush : fore,
                                          TextOffset.X, i * this.Height / values.Length + TextOffset.Y);
                }
            }
        }
    }
}
