using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Util
{
    public static class Http
    {
        public static string HttpGet(string url)
        {
            using (var client = new WebClient())
            {
                client.Encoding = System.Text.Encoding.UTF8;
                return client.DownloadString(url);
            }
        }

        /// <summary>
        /// Posts a form body (name=value&amp;...) and returns the answer, or null when the request fails.
        /// </summary>
        public static string HttpPost(string url, string formBody)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                    return client.UploadString(url, formBody);
                }
            }
            catch (WebException)
            {
                return null;
            }
        }

        /// <summary>
        /// Saves the file as targetDir\[last segment of the URL]; false when it cannot be fetched.
        /// </summary>
        public static bool DownloadFile(string url, string targetDir)
        {
            var fileName = Path.GetFileName(new Uri(url).AbsolutePath);
            if (string.IsNullOrEmpty(fileName))
                return false;
            var target = Path.Combine(targetDir, fileName);
            try
            {
                using (var client = new WebClient())
                {
                    client.DownloadFile(url, target);
                }
                return true;
            }
            catch (WebException)
            {
                if (File.Exists(target)) File.Delete(target);
                return false;
            }
        }

        /// <summary>
        /// Posts each file to the URL as a multipart form upload, with the file name as the query
        /// value "name"; false when a request fails.
        /// </summary>
        public static bool UploadFiles(string url, List<string> files, string name)
        {
            try
            {
                using (var client = new WebClient())
                {
                    client.QueryString["name"] = name;
                    foreach (var file in files)
                        client.UploadFile(url, "POST", file);
                }
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// False when one of the files cannot be fetched; the others are still saved.
        /// </summary>
        public static bool DownloadFiles(IEnumerable<string> urls, string targetDir)
        {
            var all = true;
            foreach (var url in urls)
                all &= DownloadFile(url, targetDir);
            return all;
        }
    }
}
