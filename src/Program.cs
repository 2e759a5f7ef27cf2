using System;
using System.Windows.Forms;

namespace BravaTec {
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main() {
            // Returns when MainForm closes, and the application then exits.
            Application.Run(new MainForm());
        }
    }
}
