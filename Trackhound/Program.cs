/*
 * Starts the Windows Forms application, shows frmMain and returns once that window closes.
 */
using System;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;
using CydeTro;

namespace Trackhound
{
    static class Program
    {
        /// <summary>
        /// Main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must be called before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());

            Application.Exit();
        }
    }
}
