/*
 * Starts the hidden main form unless another process with the same name is already running.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;

namespace PasteStation
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            string thisprocessname = Process.GetCurrentProcess().ProcessName;

            // The count includes this process, so more than one means a second copy.
            if (Process.GetProcesses().Count(p => p.ProcessName == thisprocessname) > 1)
                return;

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
