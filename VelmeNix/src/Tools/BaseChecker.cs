/*
 * Holds the name, status and message that every status check reports; the status starts as Pending
 * until a check runs.
 */
namespace VelmeNix.Tools
{
    public abstract class BaseChecker
    {
        public string Name { get; set; }
        public CheckStatus Status { get; set; }
        public string Message { get; set; }

        public BaseChecker(string name)
        {
            Name = name;
            Status = CheckStatus.Pending;
        }
    }
}
