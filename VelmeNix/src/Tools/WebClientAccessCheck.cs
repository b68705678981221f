/*
 * Checks file downloads by fetching a small test file into the data folder named in the registry
 * and timing the download. Status starts as Failed and turns Passed only if the file exists after
 * the download; any exception keeps it Failed with the exception message.
 */
namespace VelmeNix.Tools
{
    using Util;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Net;
    using System.Threading.Tasks;

    public class WebClientAccessCheck : BaseChecker, IStatusCheck
    {
        public WebClientAccessCheck(string name) : base(name) { }

        public async Task Run()
        {
            Status = CheckStatus.Failed;
            Message = "Incomplete test";

            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                var dataDir = RegistryHelper.GetValue("ProgramData", RegKey.Paths);
                var localPath = string.Format(@"{0}\{1}", dataDir, "testfile.txt");
                // Deleting an earlier copy first means the existence test after the download
                // proves this run wrote the file.
                if(File.Exists(localPath))
                {
                    File.Delete(localPath);
                }
                using (WebClient webClient = new WebClient())
                {
                    webClient.DownloadFile(
                        "http://www.vendor.example/download/testfile.txt", 
                        localPath);
                    webClient.Dispose();
                }

                if (File.Exists(localPath))
                {
                    Status = CheckStatus.Passed;
                }

                watch.Stop();
                Message = string.Format("Downloaded 50B file in {0} ms",
                    watch.Elapsed.TotalMilliseconds);
            }
            catch (Exception ex)
            {
                Message = ex.Message;
                Status = CheckStatus.Failed;
            }
        }
    }
}
