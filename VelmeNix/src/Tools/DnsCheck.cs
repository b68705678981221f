/*
 * Checks name resolution of the vendor host and records the outcome in the shared Status and
 * Message. It passes when the lookup returns at least one address and reports the elapsed
 * milliseconds. An empty list or any exception, such as a failed lookup, marks it Failed. Run has
 * no await, so it completes synchronously on the calling thread.
 */
namespace VelmeNix.Tools
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.Net;
    using System.Threading.Tasks;

    public class DnsCheck : BaseChecker, IStatusCheck
    {
        public DnsCheck(string name) : base(name) { }

        public async Task Run()
        {
            try
            {
                var watch = new Stopwatch();
                watch.Start();

                var addresses = Dns.GetHostEntry("vendor.example");

                if (addresses.AddressList.Count() == 0)
                {
                    Status = CheckStatus.Failed;
                    Message = "Unable to resolve address";
                    watch.Stop();
                    return;
                }

                Status = CheckStatus.Passed;
                watch.Stop();
                Message = string.Format("Resolved vendor.example IP address in {0} ms",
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
