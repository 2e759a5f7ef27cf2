/*
 * Adds no members; all its behavior comes from TransparentControlBase.
 */
using System.Windows.Forms;

namespace BravaTec.Controls.TransparentObjects
{
    public class TransparentPanel : TransparentControlBase
    {
        public TransparentPanel()
        {

        }
    }
}
