// Replacement of the maker's CMP.Core framework, which can't be had (see README).
using CMP.Core.Windows.Enums;
using CMP.Core.Windows.Extensions;
using CMP.Core.Windows.Forms;
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace CMP.Core.Windows.Helpers
{
    public static class StartupHelper
    {
        /// <summary>
        /// Data beside the executable: settings, session, scene images, databases, captures and
        /// the stand-in camera's picture.
        /// </summary>
        public static string DataFolder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        public static Form MainForm { get; set; }

        public static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            dlgMessageBox.ShowMessage("Error".T(), e.Exception.Message, MessageBoxButtons.OK);
        }

        /// <summary>
        /// Reads the settings and the session; false, after a message saying why, when they can't
        /// be read.
        /// </summary>
        public static bool StartInitVersion()
        {
            try
            {
                Directory.CreateDirectory(DataFolder);
                AppSettingsHelper.Get(SettingOption.TimeOutTime, 20);
                Session.Session.ReadSession();
                return true;
            }
            catch (Exception ex)
            {
                dlgMessageBox.ShowMessage("Start".T(), "The settings or the session can't be read".T() + ": " + ex.Message, MessageBoxButtons.OK);
                return false;
            }
        }

        public static void ExitApp()
        {
            Application.Exit();
        }

        public static void EndInitVersion()
        {
            Session.Session.WriteSession();
        }
    }
}
