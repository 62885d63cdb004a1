using System;
using System.Windows.Forms;

namespace UnitedUI
{
    /// <summary>
    /// The login form is the first and main form, and the application exits when it closes.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormLogin());
        }
    }
}
