/*
 * Checks a remote release.json against the version stored in the registry and, on request,
 * downloads and launches the installer. CheckForUpdatedVersion runs the comparison on a
 * BackgroundWorker, passing the NotifyUser callback as its argument. The completion handler,
 * chosen by implicitCheck, either calls that callback quietly or shows message boxes.
 * GetUpdatedVersionNumber caches the parsed release in releaseInfo, which DownloadInstaller reuses
 * for the file name and version, fetching it first if it is still null.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Util;
using System.IO;
using System.Diagnostics;
using System.Threading;
using Newtonsoft.Json;
using NLog;


namespace VelmeNix
{
    public class UpdateHandler : IUpdateHandler
    {
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Set by each successful GetUpdatedVersionNumber call; null until then.
        /// </summary>
        public ReleaseInfo releaseInfo { get; set; }

        public UpdateHandler()
        {
        }


        /// <summary>
        /// Any failure in the request or parsing is logged at debug level and becomes an empty
        /// string, which the worker treats as an error.
        /// </summary>
        public string GetUpdatedVersionNumber(bool isValidUser)
        {
            try
            {
                var fileServerUrl = RegistryHelper.GetValue("FileServerUrl", RegKey.DeploymentInfo);
                var requestUrl = fileServerUrl + "/release.json";
                // This matches only when the registry value is null or empty, in which case the
                // fixed default URL is used.
                if(requestUrl == "/release.json")
                {
                    requestUrl = "http://www.vendor.example/files/release.json";
                }
                var jsonRelease = Http.HttpGet(requestUrl);
                this.releaseInfo = JsonConvert.DeserializeObject<ReleaseInfo>(jsonRelease);
                return releaseInfo.version;
            }
            catch(Exception ex)
            {
                logger.Debug(ex);
                return "";
            }
        }

            
        public void CheckForUpdatedVersion(bool implicitCheck, NotifyUser notifyUser)
        {
            // A new worker is created for each call. RunWorkerCompleted is raised through the
            // synchronization context captured when RunWorkerAsync is called, so on a WinForms UI
            // thread the handlers can show message boxes.
            BackgroundWorker bw = new BackgroundWorker();
            bw.DoWork += new DoWorkEventHandler(checkForUpdatedVersion_DoWork);
          
            if(implicitCheck)
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(CheckSilentlyForForUpdatesAndUpdateIfRequired_RunWorkerCompleted);
            else
                bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(checkForUpdatedVersion_RunWorkerCompleted);
            
            bw.RunWorkerAsync(notifyUser);
        }


        private void checkForUpdatedVersion_DoWork(object sender, DoWorkEventArgs e)
        {
            // Version starts as the installed version from the registry and is replaced only when
            // the remote version differs.
            UpdateStatusResult result = new UpdateStatusResult() { 
                                                        Version = RegistryHelper.GetValue("Version", RegKey.DeploymentInfo), 
                                                        NotifyUser = (e.Argument as NotifyUser) 
            };

            try
            {
                var currentVersion = GetUpdatedVersionNumber(true);

                // This holds the remote version, and an empty value means the fetch failed. Any
                // string difference counts as an update: installed "2.1" against remote "2.0"
                // still gives UpdateAvailable, since there is no ordering check.
                if(string.IsNullOrEmpty(currentVersion))
                {
                    result.UpdateStatus = UpdateStatuses.InvalidOperationException;
                    e.Result = result;
                }
                else if(result.Version != currentVersion)
                {
                    result.UpdateStatus = UpdateStatuses.UpdateAvailable;
                    result.Version = currentVersion;

                    e.Result = result;
                }
                else
                {
                    logger.Info("NoUpdateAvailable");
                    result.UpdateStatus = UpdateStatuses.NoUpdateAvailable;
                    e.Result = result;
                }
            }
            catch(Exception ex)
            {
                logger.Debug(ex);
                result.UpdateStatus = UpdateStatuses.InvalidOperationException;
                e.Result = result;
            }
        }


        /// <summary>
        /// Silent path: only UpdateAvailable or UpdateRequired invoke NotifyUser, passing the new
        /// version and a message that contains it; other statuses do nothing.
        /// </summary>
        private void CheckSilentlyForForUpdatesAndUpdateIfRequired_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            UpdateStatuses updateStatus = ((UpdateStatusResult)e.Result).UpdateStatus;
            
            if (updateStatus == UpdateStatuses.UpdateAvailable ||
                updateStatus == UpdateStatuses.UpdateRequired)
            {
                ((UpdateStatusResult)e.Result).NotifyUser.Invoke(((UpdateStatusResult)e.Result).Version, "En ny version finns tillgänglig! (" + ((UpdateStatusResult)e.Result).Version + ")");
            }
        }


        /// <summary>
        /// Interactive path: every status produces a dialog, and accepting an available update runs
        /// DownloadInstaller from this handler.
        /// </summary>
        private void checkForUpdatedVersion_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            var updateStatus = ((UpdateStatusResult)e.Result).UpdateStatus;

           switch(updateStatus)
            {
                case UpdateStatuses.NoUpdateAvailable:
                {
                    MessageBox.Show("Det finns ingen nyare version av VelmeNix Euro",
                            "Uppdatering tillgänglig?",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    
                    break;
                }

                case UpdateStatuses.UpdateAvailable:
                case UpdateStatuses.UpdateRequired:
                {
                    if (MessageBox.Show(String.Format("En uppdatering av VelmeNix Euro finns tillgänlig.{0}Vill du uppdatera nu?", System.Environment.NewLine),
                        "Uppdatering tillgänglig", 
                        MessageBoxButtons.OKCancel,
                        MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        DownloadInstaller();
                    }
                    
                    break;
                }
                
                case UpdateStatuses.DeploymentDownloadException:
                case UpdateStatuses.InvalidOperationException:
                // DeploymentDownloadException and any unlisted value share the generic error
                // dialog.
                default:
                    MessageBox.Show("Ett oväntat fel har inträffat?");
                    break;
            }
        }


        public void DownloadInstaller()
        {
            logger.Info("DownloadInstaller!!");
            // Fetches release info if no check has run yet; if that fetch fails or gives no file
            // name, nothing is downloaded.
            if (this.releaseInfo == null)
                GetUpdatedVersionNumber(true);
            if (this.releaseInfo?.filename == null)
                return;
            string path = SysPath.GetPath(SystemFolder.Personal);
        
            var fileServerUrl = RegistryHelper.GetValue("FileServerUrl", RegKey.DeploymentInfo);
            if (string.IsNullOrEmpty(fileServerUrl))
                fileServerUrl = "http://www.vendor.example/files";
            var fileUrl = fileServerUrl + "/" + this.releaseInfo.filename;

            // The download is outside the try block, so its exceptions propagate to the caller.
            Http.DownloadFile(fileUrl, path);

            try
            {
                if(MessageBox.Show(String.Format("Vill du starta installationen av VelmeNix Euro v{0} nu?",this.releaseInfo.version), 
                    "Uppdatera nu?", 
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The installer is started from the Personal folder it was saved to, and the
                    // application exits after a one-second pause.
                    ProcessStartInfo psi = new ProcessStartInfo(Path.Combine(path, this.releaseInfo.filename));
                    Process.Start(psi);
                    Thread.Sleep(1000);
                    Application.Exit();
                }
            }
            catch(Exception ex)
            {
                logger.Debug(ex);
            }
        }


        /// <summary>
        /// Carries the worker's outcome from DoWork to the completion handler through e.Result.
        /// </summary>
        private struct UpdateStatusResult
        {
            public string Version;
            public UpdateStatuses UpdateStatus;
            public NotifyUser NotifyUser;
        }


        private enum UpdateStatuses
        {
            NoUpdateAvailable,
            UpdateAvailable,
            UpdateRequired,
            DeploymentDownloadException,
            InvalidOperationException
        }

        /// <summary>
        /// Property names match the JSON keys of release.json, which Json.NET maps
        /// case-insensitively by default.
        /// </summary>
        public class ReleaseInfo
        {
            public string version { get; set;}
            public string datum { get; set;}
            public string filename { get; set;}
        }

    }
}
