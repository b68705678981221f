/*
 * Prepares a machine on first run. When the application's ProgramData folder is missing or the
 * Configured flag is empty, it writes default paths and server URLs to the registry and copies the
 * bundled databases and files from the working directory. It then writes default.ini, marks the
 * installation configured and tries to activate a license. Activation posts the stored license
 * number to the license server and downloads the returned files into the ProgramData folder. Which
 * file arrives decides the hash method that License later reads.
 */
using System;
using System.IO;
using Util;
using System.Web;

namespace VelmeNix.Updates
{
    public class FirstTimeSetup
    {
        private static NLog.Logger _Logger = NLog.LogManager.GetCurrentClassLogger();

        public FirstTimeSetup()
        {
        }

        
        public void Setup()
        {
            var programDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "VelmeNix Euro");
            // Either condition reruns the whole setup, overwriting registry values and, through
            // the true flag on File.Copy, any existing copies of the bundled files.
            if (!Directory.Exists(programDataPath) || RegistryHelper.GetValue("Configured", RegKey.DeploymentInfo) == "")
            {
                RegistryHelper.SetValue("ProgramData", programDataPath, RegKey.Paths);
                // Records the current working directory, so the result depends on where the
                // process was started; the copies below read from the same directory.
                RegistryHelper.SetValue("ProgramFiles", Directory.GetCurrentDirectory(), RegKey.Paths);
                RegistryHelper.SetValue("SettingsDatabasePath", Path.Combine(programDataPath, @"Settings.mdb"), RegKey.Paths);
                RegistryHelper.SetValue("VelmeNixDatabasePath", Path.Combine(programDataPath, @"VelmeNix.mdb"), RegKey.Paths);
                RegistryHelper.SetValue("LicenseServerUrl", "http://www.vendor.example/campaign/", RegKey.DeploymentInfo);
                RegistryHelper.SetValue("CurrentZqlVersion", "060", RegKey.DeploymentInfo);
                RegistryHelper.SetValue("CurrentSpecDataVersion", "1.00", RegKey.DeploymentInfo);
                RegistryHelper.SetValue("DownloadUrl", "http://www.vendor.example/download", RegKey.DeploymentInfo);
                RegistryHelper.SetValue("FileServerUrl", "http://www.vendor.example/files", RegKey.DeploymentInfo);

                var specFilesPath = RegistryHelper.GetValue("SpecFilesPath", RegKey.Paths);
                // An existing SpecFilesPath is kept only while it still points to a folder;
                // otherwise it is reset to the user's Documents folder.
                if (string.IsNullOrEmpty(specFilesPath) || !Directory.Exists(specFilesPath))
                {
                  var documents = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                  RegistryHelper.SetValue("SpecFilesPath", documents, RegKey.Paths);
                }

                // The Identifier is generated once and kept across later reruns of setup.
                if (string.IsNullOrEmpty(RegistryHelper.GetValue("Identifier", RegKey.Persistent)))
                {
                  RegistryHelper.SetValue("Identifier", Guid.NewGuid().ToString(), RegKey.Persistent);
                }

                
                // CreateDirectory does nothing if the folder exists. A missing source file makes
                // File.Copy throw out of Setup before Configured is written, leaving that value as
                // it was.
                Directory.CreateDirectory(programDataPath);
                File.Copy(Path.Combine(Directory.GetCurrentDirectory(), @"VelmeNix.mdb"), Path.Combine(programDataPath, @"VelmeNix.mdb"), true);
                File.Copy(Path.Combine(Directory.GetCurrentDirectory(), @"ManualSCE.pdf"), Path.Combine(programDataPath, @"ManualSCE.pdf"), true);
                File.Copy(Path.Combine(Directory.GetCurrentDirectory(), @"Settings.mdb"), Path.Combine(programDataPath, @"Settings.mdb"), true);
                File.Copy(Path.Combine(Directory.GetCurrentDirectory(), @"StdSpec.bin"), Path.Combine(programDataPath, @"StdSpec.bin"), true);
                var defaultsettings = new string[2] { "6", "100" };
                File.WriteAllLines(Path.Combine(programDataPath, @"default.ini"), defaultsettings);

                // Set before activation, so a failed activation does not make setup run again.
                RegistryHelper.SetValue("Configured", "YES", RegKey.DeploymentInfo);
                

                ActivateLicense();
            }

            // A value of NO is switched to YES without redoing setup.
            if (RegistryHelper.GetValue("Configured", RegKey.DeploymentInfo) == "NO")
            {
                RegistryHelper.SetValue("Configured", "YES", RegKey.DeploymentInfo);
            }
        }


        private void ActivateLicense() {

            // Any exception during activation is caught and discarded, so Setup completes either
            // way.
            try
            {

                var licenseNr = RegistryHelper.GetValue("LicenseNr", RegKey.License);
                // Activation is skipped entirely when no license number is stored.
                if (!string.IsNullOrEmpty(licenseNr))
                {
                    var serverUrl = RegistryHelper.GetValue("LicenseServerUrl", RegKey.DeploymentInfo);
                    var parameters = "cmd=activate&id=" + HttpUtility.UrlEncode(licenseNr) + "&note=" + HttpUtility.UrlEncode("ip");

                    var activateString = Util.Http.HttpPost(serverUrl, parameters);
                    // The server's reply is used as a base URL: a reply R makes the code fetch R +
                    // "license.bin", and so on.
                    if(activateString?.Length > 0)
                    {
                        var programDataPath = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
                        if (Directory.Exists(programDataPath))
                        {
                            bool licenseOk = true;
                            // license.bin sets SHA1 and velmenix.license.txt sets MD5.
                            // velmenix.id.txt is required in both cases, and the application
                            // restarts only when the id file and one of the license files are
                            // downloaded.
                            if (Util.Http.DownloadFile(activateString + "license.bin", programDataPath))
                            {
                                RegistryHelper.SetValue("EncryptionMethod", License.EncryptionMethod.SHA1.ToString(), RegKey.License);
                            }
                            else if (Util.Http.DownloadFile(activateString + "velmenix.license.txt", programDataPath))
                            {
                                RegistryHelper.SetValue("EncryptionMethod", License.EncryptionMethod.MD5.ToString(), RegKey.License);
                            }
                            else
                            {
                                licenseOk = false;
                            }

                            if(!Util.Http.DownloadFile(activateString + "velmenix.id.txt", programDataPath))
                            {
                                licenseOk = false;
                            }

                            if (licenseOk)
                            {
                                // Restart relaunches the process so startup runs again with the
                                // downloaded files in place.
                                System.Windows.Forms.Application.Restart();

                            }
                        }

                    }

                }
            }
            catch(Exception) {

            }
        }

        
    }
}
