/*
 * Runs FormMain as the application's main window on an STA thread, with visual styles on, until
 * that window closes.
 */
using System;
using System.Windows.Forms;

namespace Printer_Utility
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
