/*
 * Checks web access by fetching the vendor start page with gzip decompression and reading the
 * whole body. Status is Running during the request and becomes Passed once the body is read, and
 * the reported milliseconds include that download. Any exception, such as a WebException for an
 * error response, marks the check Failed with that exception's message.
 */
namespace VelmeNix.Tools
{
    using System.Diagnostics;
    using System.Net;
    using System.Threading.Tasks;

    public class HttpAccessCheck : BaseChecker, IStatusCheck
    {
        public HttpAccessCheck(string name) : base(name) { }

        public async Task Run()
        {
            string html = string.Empty;
            Status = CheckStatus.Running;
            try
            {
                Stopwatch watch = new Stopwatch();
                watch.Start();
                    
                var request = (HttpWebRequest)WebRequest.Create("http://www.vendor.example/index.php");
                request.AutomaticDecompression = DecompressionMethods.GZip;

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                using (System.IO.Stream stream = response.GetResponseStream())
                using (System.IO.StreamReader reader = new System.IO.StreamReader(stream))
                {
                    html = reader.ReadToEnd();
                    Status = CheckStatus.Passed;
                }
                watch.Stop();
                Message = string.Format("Loaded vendor.example in {0} ms", watch.Elapsed.TotalMilliseconds);
            }
            catch (System.Exception ex)
            {
                Message = ex.Message;
                Status = CheckStatus.Failed;
            }
        }
    }
}
