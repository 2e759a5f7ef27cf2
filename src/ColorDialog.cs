/*
 * Wraps the framework's colour picker. The constructor preselects the current colour, and
 * ShowDialog shows the picker modally over the parent. Only on OK does it write the choice into
 * the shared Helper.configuration, and Dispose frees the wrapped dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BravaTec
{
    /// <summary>
    /// Picks a colour with Windows Forms' own dialog and, on OK, stores it as {red, green, blue}
    /// into the setting that its Controls value names.
    /// </summary>
    public class ColorDialog : IDisposable
    {
        public enum Controls
        {
            MainWeatherForeColor,
            ShadowColor,
            LeftScrollForeColor,
            LeftScrollSelectedColor,
            RightScrollForeColor,
            RightScrollSelectedColor,
            OverlayForeColor,
            OverlayBorderColor,
            OverlayBackColor
        }

        readonly Form m_Parent;
        readonly Controls m_Control;
        /// <summary>
        /// Named in full because this class's own name hides the framework's ColorDialog here.
        /// </summary>
        readonly System.Windows.Forms.ColorDialog m_Dialog = new System.Windows.Forms.ColorDialog();

        public ColorDialog(Form parentForm, Color currentColour, Controls control)
        {
            m_Parent = parentForm;
            m_Control = control;
            m_Dialog.Color = currentColour;
        }

        public DialogResult ShowDialog()
        {
            var result = m_Dialog.ShowDialog(m_Parent);
            // Cancel, or any other result, returns before the configuration is touched.
            if (result != DialogResult.OK)
                return result;

            // Alpha is dropped, so orange comes out as {255, 128, 0}.
            var rgb = new int[] { m_Dialog.Color.R, m_Dialog.Color.G, m_Dialog.Color.B };
            var config = Helper.configuration;
            // Only the in-memory settings change, and nothing here saves them. A Controls value
            // with no case leaves them as they were.
            switch (m_Control)
            {
                case Controls.MainWeatherForeColor: config.WeatherForeColor = rgb; break;
                case Controls.ShadowColor: config.ShadowColor = rgb; break;
                case Controls.LeftScrollForeColor: config.LeftScroll.ForeColor = rgb; break;
                case Controls.LeftScrollSelectedColor: config.LeftScroll.SelectedColor = rgb; break;
                case Controls.RightScrollForeColor: config.RightScroll.ForeColor = rgb; break;
                case Controls.RightScrollSelectedColor: config.RightScroll.SelectedColor = rgb; break;
                case Controls.OverlayForeColor: config.Overlay.ForeColor = rgb; break;
                case Controls.OverlayBorderColor: config.Overlay.BorderColor = rgb; break;
                case Controls.OverlayBackColor: config.Overlay.BackColor = rgb; break;
            }
            return result;
        }

        public void Dispose()
        {
            m_Dialog.Dispose();
        }
    }
}
