/*
 * Shows an AlphaImage by painting it onto the parent's surface instead of inside the control's own
 * window. Setting Image, whether directly, through a resource name or through a path next to the
 * executing assembly, sizes the control to the image and hides it. Once the control is placed on a
 * parent, it hooks that parent's paint and pointer events. The handlers share the last press and
 * release points and raise this control's own mouse and click events only when those points fall
 * within Bounds.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;

namespace BravaTec.Controls.AlphaPng
{
    /// <summary>
    /// Imports alpha blending from the Windows CE core library; BlendFunction carries the blend
    /// parameters.
    /// </summary>
    public class PlatformAPIs
    {
        [DllImport("coredll.dll")]
        public static extern int AlphaBlend(
        System.IntPtr hdcDest, int xDest, int yDest, int cxDest, int cyDest,
        System.IntPtr hdcSrc, int xSrc, int ySrc, int cxSrc, int cySrc,
        BlendFunction blendFunction);
    }

    public class AlphaImageControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// The image that Parent_Paint draws. It is null until Image or one of the two path setters
        /// assigns it.
        /// </summary>
        AlphaImage m_Image;
        string m_ImagePath;
        string m_ImageResource;

        public AlphaImageControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        public string ExecutingAssemblyResourceName
        {
            get
            {
                return m_ImageResource;
            }
            set
            {
                m_ImageResource = value;
                // Loads from the manifest resources of the executing assembly, which is the one
                // containing this control, not the caller's.
                Image = AlphaImage.CreateFromAssemblyResource(Assembly.GetExecutingAssembly(), m_ImageResource);
            }
        }

        public AlphaImage Image
        {
            get
            {
                return m_Image;
            }
            set
            {
                m_Image = value;
                // Taking the image's size keeps Bounds, which the pointer handlers hit-test
                // against, equal to the drawn area.
                this.Size = m_Image.Size;
                // Hidden so the control's own window does not cover the parent; Parent_Paint draws
                // the image instead.
                this.Visible = false;
                this.Refresh();
            }
        }

        public string RelativeImageFilePath
        {
            get
            {
                return m_ImagePath;
            }
            set
            {
                m_ImagePath = value;
                // Resolves value against the directory of the executing assembly's CodeBase,
                // joined with a backslash. For example, "gfx\a.png" under directory D becomes
                // D\gfx\a.png.
                Image = AlphaImage.CreateFromFile(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase) + "\\" + value);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            AutoScaleMode = AutoScaleMode.Dpi;
        }
        #endregion

        /// <summary>
        /// Last press point and last release or move point, in parent coordinates, shared by the
        /// handlers below.
        /// </summary>
        int downX;
        int downY;
        int upX;
        int upY;

        /// <summary>
        /// Subscribes to the new parent's paint and pointer events, which drive all drawing and
        /// input for this control. Removal from the parent, as in Dispose, leaves none to join.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent == null)
                return;
            Parent.Paint += new PaintEventHandler(Parent_Paint);
            Parent.Click += new EventHandler(Parent_Click);
            Parent.MouseUp += new MouseEventHandler(Parent_MouseUp);
            Parent.MouseDown += new MouseEventHandler(Parent_MouseDown);
            Parent.MouseMove += new MouseEventHandler(Parent_MouseMove);

        }

        void Parent_Click(object sender, EventArgs e)
        {
            // A click counts only if both the press and the last recorded release point lie inside
            // Bounds, so moving off the control before letting go drops it.
            if (Bounds.Contains(downX, downY))
                if (Bounds.Contains(upX, upY))
                    OnClick(e);
        }

        void Parent_MouseDown(object sender, MouseEventArgs e)
        {
            // A new press also resets the release point, so a press with no movement still
            // compares two points inside Bounds.
            downX = upX = e.X;
            downY = upY = e.Y;
            // Events are forwarded in control coordinates: a press at parent point (50, 30) on a
            // control at (40, 20) arrives as (10, 10).
            if (Bounds.Contains(e.X, e.Y))
                OnMouseDown(new MouseEventArgs(e.Button, 0, e.X - Bounds.X, e.Y - Bounds.Y, 0));
        }

        void Parent_MouseMove(object sender, MouseEventArgs e)
        {
            // Tracks the pointer even outside Bounds, so Parent_Click sees where it last was.
            upX = e.X;
            upY = e.Y;
            // Move events pass through only while the press began inside and the pointer is still
            // inside.
            if (Bounds.Contains(downX, downY))
                if (Bounds.Contains(e.X, e.Y))
                    OnMouseMove(new MouseEventArgs(e.Button, 0, e.X - Bounds.X, e.Y - Bounds.Y, 0));
        }

        void Parent_MouseUp(object sender, MouseEventArgs e)
        {
            upX = e.X;
            upY = e.Y;
            if (Bounds.Contains(downX, downY))
                if (Bounds.Contains(e.X, e.Y))
                    base.OnMouseUp(new MouseEventArgs(e.Button, 0, e.X - Bounds.X, e.Y - Bounds.Y, 0));
        }

        void Parent_Paint(object sender, PaintEventArgs e)
        {
            // Draws at the control's Left and Top on the parent's Graphics, so the image appears
            // wherever the hidden control is placed.
            m_Image.Draw(e.Graphics, new System.Drawing.Rectangle(this.Left, this.Top, m_Image.Size.Width + this.Left, m_Image.Size.Height + this.Top));
        }
    }
}
