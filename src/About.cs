/*
 * Shows an about dialog whose version label is filled on load with the product name and version
 * number read from the running assembly's metadata.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace BravaTec {
    public partial class About : Form {
        public About() {
            InitializeComponent();
        }

        private void About_Load(object sender, EventArgs e) {
            Assembly asm = Assembly.GetExecutingAssembly();
            // Takes the first product attribute declared on the assembly itself; none makes the
            // [0] index throw.
            lblVersion.Text = string.Format("{0} v{1}",
                ((AssemblyProductAttribute)asm.GetCustomAttributes(typeof(AssemblyProductAttribute), false)[0]).Product,
                asm.GetName().Version.ToString());
        }
    }
}
