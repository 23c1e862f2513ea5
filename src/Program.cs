/*
 * Starts the WinForms application: it hooks UI-thread exceptions and exits early if
 * StartInitVersion fails. Otherwise it runs the main form registered with StartupHelper and calls
 * EndInitVersion once the form closes.
 */
using CMP.Core.Windows.Helpers;
using System;
using System.Windows.Forms;

namespace CaptureStartPoint
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            // The handler is attached before any form runs, so exceptions raised on the UI thread
            // during startup also reach it.
            Application.ThreadException += StartupHelper.Application_ThreadException;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            if (!StartupHelper.StartInitVersion())
            {
                StartupHelper.ExitApp();
                return;
            }

            var frmMain = new frmMainForm();
            StartupHelper.MainForm = frmMain;
            Application.Run(frmMain);

            StartupHelper.EndInitVersion();
        }
    }
}
