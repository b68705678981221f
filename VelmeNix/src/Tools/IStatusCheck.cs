/*
 * A named, asynchronous check whose Status and Message are read once its Run task has finished.
 */
namespace VelmeNix.Tools
{
    using System.Threading.Tasks;

    public enum CheckStatus
    {
        Pending,
        Running,
        Passed,
        Failed,
        Disabled
    }

    public interface IStatusCheck
    {
        string Name { get; }
        CheckStatus Status { get; }
        string Message { get; }
        Task Run();
    }
}
