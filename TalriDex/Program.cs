using System;
using System.Windows.Forms;

namespace TalriDex
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Visual styles have to be enabled before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until the main form closes, and its FormClosing handler saves
            // the settings.
            Application.Run(new Form1());
        }
    }
}
