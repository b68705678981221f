/*
 * Starts the program: fixes the working folder, runs first-time setup and the database structure
 * update, records the running version in the registry, then opens the main window. Without a valid
 * licence it first shows the licence dialog once.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.ApplicationInsights;
using Util;
using VelmeNix.Updates;

namespace VelmeNix
{
    static class Program
    {
        /// <summary>
        /// First-time setup, the database migration and the licence check come before the main
        /// window; without a valid licence the program ends.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Exceptions on the UI thread are logged with the product version instead of stopping
            // the program.
            Application.ThreadException += (sender, e) => new VelmeNix.Logger.Logger().WriteLog(e.Exception, Application.ProductVersion);
            // Relative paths then resolve against the executable's folder rather than the folder
            // it was launched from.
            Directory.SetCurrentDirectory(Path.GetDirectoryName(Application.ExecutablePath));

            new FirstTimeSetup().Setup();
            new DeploymentManager().UpdateDatabaseStructure();
            RegistryHelper.SetValue("Version", Application.ProductVersion, RegKey.DeploymentInfo);

            var telemetry = new TelemetryClient();
            if (!HasValidLicense())
            {
                using (var authGUI = new GUI.AuthGUI(telemetry))
                {
                    authGUI.ShowDialog();
                }
                // The licence is read again after the dialog closes, so only a licence present at
                // that point lets the window open.
                if (!HasValidLicense())
                    return;
            }

            Application.Run(new MainForm(telemetry));
        }

        internal static bool HasValidLicense()
        {
            var licenseNr = RegistryHelper.GetValue("LicenseNr", RegKey.License);
            // An empty registry value, including a missing key, means no licence and skips the
            // validity check.
            return licenseNr != "" && new VelmeNix.License { LicenseKey = licenseNr }.IsValid();
        }
    }
}
