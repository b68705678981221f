/*
 * Marks the FTP check Disabled with a fixed message and never touches the network.
 */
namespace VelmeNix.Tools
{
    using System.Threading.Tasks;

    public class FtpAccessCheck : BaseChecker, IStatusCheck
    {
        public FtpAccessCheck(string name) : base(name) { }

        public async Task Run()
        {
            Status = CheckStatus.Disabled;
            Message = "FTP not used by SCE";
        }
    }
}
