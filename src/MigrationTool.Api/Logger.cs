/*
 * Writes timestamped lines to a log file, which sits in the temp folder by default, and moves a
 * stale log to a .bak file when the Logger is constructed. The public Write methods check the
 * enable flag, then WriteEntry appends one line and raises OnLogging. WriteError also appends the
 * exception text for each inner exception. Write errors are swallowed, and any failure in the
 * constructor turns logging off.
 */
using System;
using System.IO;

namespace MigrationTool.Api
{
    public class Logger : ILogger
    {
        private string _logFolder = Path.GetTempPath();
        private string _logFileName = "MigrationTool.log";
        private string _logFilePath = "MigrationTool.log";

        public delegate void LogDelegate(object o);
        /// <summary>
        /// Raised after each successful append, carrying only the message and not the timestamped
        /// line.
        /// </summary>
        public event LogDelegate OnLogging;

        private bool _enableLogging;
        public Logger()
        {
            try
            {				
                EnableLogging = true;
                // Goes through the setter, so _logFilePath becomes the temp folder combined with
                // the file name.
                LogFolder = _logFolder;
                if ( _enableLogging && File.Exists(_logFilePath))
                {
                    var fileDateTime = File.GetCreationTime(_logFilePath);
                    // Dates are compared as whole days. A file created yesterday gives 1 and is
                    // kept, while one created two days ago gives 2 and is moved.
                    if ((DateTime.Today - fileDateTime.Date).TotalDays > 1)
                    {
                        // With the default name, MigrationTool.log becomes MigrationTool.bak.
                        var backupFilePath = _logFilePath.Replace(".log", ".bak");
                        // Removes any earlier backup first, because File.Move throws when the
                        // destination exists.
                        File.Delete(backupFilePath);
                        File.Move(_logFilePath, backupFilePath);
                    }					
                }
            }
            catch 
            {
                _enableLogging = false;
            }
        }        
        public bool EnableLogging
        {
            set
            {
                _enableLogging = value;
            }
        }
        public string LogFolder
        {
            get
            {
                return _logFolder;
            }
            set
            {
                // Null or empty values are ignored, so the folder and path stay unchanged.
                if (!string.IsNullOrEmpty(value))
                {
                    _logFolder = value;
                    _logFilePath = Path.Combine(_logFolder, _logFileName);
                }
            }
        }
        public string LogFileName
        {
            get
            {
                return _logFileName;
            }
        }
        public void WriteInformation(string message)
        {
            if (_enableLogging)
            {
                WriteEntry(LogEntryType.Information, message);
            }
        }
        public void WriteWarning(string message)
        {
            if ( _enableLogging)
            {
                WriteEntry(LogEntryType.Warning, message);
            }
        }
        public void WriteError(string message, Exception ex)
        {
            if (_enableLogging)
            {
                WriteException(LogEntryType.Error, message, ex);
            }
        }
      
        private void WriteEntry(LogEntryType type, string message)
        {
            try
            {
                File.AppendAllText(_logFilePath, DateTime.Now.ToString("yyyy-MM-dd h:mm:ss.fff") + " " + type + ": " + message + "\r\n");
                if (OnLogging != null)
                {
                    OnLogging(message);
                }
            }
            catch
            {
            }
        }
        private void WriteException(LogEntryType type, string message, Exception exception)
        {
            try
            {
                WriteEntry(type, message);
                if (exception != null)
                {
                    File.AppendAllText(_logFilePath, exception + "\r\n" + exception.StackTrace + "\r\n");
                    if (exception.InnerException != null)
                    {
                        // The empty message still writes a line with only the timestamp and type
                        // before each inner exception's text.
                        WriteException(type, string.Empty, exception.InnerException);
                    }
                }
            }
            catch { }
        }
    }

}
