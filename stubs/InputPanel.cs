// Stand-in for the handheld's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel). There is none
// here: the desktop keyboard types, and Enabled only records what the program asked for.
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled { get; set; }
    }
}
