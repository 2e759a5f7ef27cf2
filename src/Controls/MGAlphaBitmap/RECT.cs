/*
 * Holds a rectangle as four edges, in the Win32 RECT layout, and converts implicitly from
 * System.Drawing.Rectangle.
 */
using System.Windows.Forms;

namespace BravaTec.Controls.MGAlphaBitmap
{  
    internal struct RECT
    {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;
        // Some wrapper properties to make RECT act more like System.Drawing.Rectangle

        public int Width
        {
            // Width and Height are derived. Setting either keeps Left or Top fixed and moves the
            // far edge.
            get { return Right - Left; }
            set { Right = Left + value; }
        } 

        public int Height
        {
            get { return Bottom - Top; }
            set { Bottom = Top + value; }
        }

        public RECT(System.Drawing.Rectangle rect)
        {
            Left = rect.Left;
            Top = rect.Top;
            Right = rect.Right;
            Bottom = rect.Bottom;
        }

        /// <summary>
        /// Takes a size, not edges: (10, 20, 30, 40) gives Right 40 and Bottom 60.
        /// </summary>
        public RECT(int left, int top, int width, int height)
        {
            Left = left;
            Top = top;
            Right = left + width;
            Bottom = top + height;
        }

        public static implicit operator RECT(System.Drawing.Rectangle rect)
        {
            return new RECT(rect);
        }

    }

}
