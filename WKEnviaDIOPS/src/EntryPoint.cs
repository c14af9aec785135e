/*
 * Starts the program: sets up WinForms rendering, then runs the main dialog until it closes.
 */
using System;
using System.Windows.Forms;

namespace WKEnviaDIOPS
{
    public sealed class EntryPoint
    {
        [STAThread]
        public static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new WKEnviaDiopsDlg());
        }
    }
}
