/*
 * Declares the logging contract: exception entries, optionally with a version or note, plus
 * informational messages.
 */
using System;

namespace VelmeNix.Logger
{
    public interface ILogger
    {
        void WriteLog(Exception ex);
        void WriteLog(Exception ex, string version);
        void WriteLog(Exception ex, string note, bool verbose);
        void WriteInformation(string message, string version = "");
    }
}
