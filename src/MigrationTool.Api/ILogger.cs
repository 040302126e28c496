/*
 * Declares a logging contract in which only errors carry an exception, plus an enum of log entry
 * kinds.
 */
using System;

namespace MigrationTool.Api
{
    public interface ILogger
    {
        void WriteError(string message, Exception ex);

        void WriteInformation(string message);

        void WriteWarning(string message);
    }

    public enum LogEntryType
    {
        LogInformation,
        Information,
        Warning,
        Error
    }
}
