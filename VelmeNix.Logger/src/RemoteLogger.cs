/*
 * Reports log entries to a remote HTTP endpoint as form posts, one request per call. Every
 * exception overload ends in the one-argument WriteLog, which sends the message and stack trace at
 * ERROR level. WriteInformation sends at INFO level with a placeholder stack trace.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace VelmeNix.Logger
{
    public class RemoteLogger : ILogger
    {
        private string license = "N/A";

        public RemoteLogger()
        {
        }

        public RemoteLogger(string license)
        {
            this.license = license;
        }

        public void WriteLog(Exception ex)
        {
            try
            {
                // Post already turns its own failures into a returned string, and that result is
                // discarded here.
                Post(new NameValueCollection
                {
                    ["license"] = "UNKNOWN",
                    ["loglevel"] = "ERROR",
                    ["message"] = ex.Message,
                    ["stacktrace"] = ex.StackTrace
                });
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The version and note overloads drop their extra arguments and log only the exception.
        /// </summary>
        public void WriteLog(Exception ex, string version)
        {
            WriteLog(ex);
        }

        public void WriteLog(Exception ex, string note, bool verbose)
        {
            WriteLog(ex);
        }

        public void WriteInformation(string message, string version = "")
        {
            try
            {
                Post(new NameValueCollection
                {
                    ["license"] = "UNKNOWN",
                    ["loglevel"] = "INFO",
                    ["message"] = message,
                    ["stacktrace"] = "N/A"
            });
            }
            catch (Exception)
            {

            }
        }

        public static string Post(NameValueCollection data)
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    // UploadValues sends the fields as a form-encoded POST and returns the
                    // response body, which is decoded with the system default encoding.
                    byte[] response = client.UploadValues("http://www.reports.example/report/", data);
                    return Encoding.Default.GetString(response);
                }
            }
            catch (Exception ex)
            {
                // Errors are returned as the exception text rather than thrown.
                return ex.Message;
            }
        }
    }
}
