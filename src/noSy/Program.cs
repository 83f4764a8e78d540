using System;
using System.Windows.Forms;

namespace noSy
{
    static class Program
    {
        /// <summary>
        /// The main entry point for noSy.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Both calls must come before any window is created, or that window ignores them.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
