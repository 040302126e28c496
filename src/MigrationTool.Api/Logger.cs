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
        public event LogDelegate OnLogging;

        private bool _enableLogging;
        public Logger()
        {
            try
            {				
                EnableLogging = true;
                LogFolder = _logFolder;
                if ( _enableLogging && File.Exists(_logFilePath))
                {
                    var fileDateTime = File.GetCreationTime(_logFilePath);
                    if ((System.DateTime.Today - fileDateTime.Date).TotalDays > 1)
                    {
                        var fileName2 = _logFilePath.Replace(".log", ".bak");
                        File.Delete(fileName2);
                        File.Move(_logFilePath, fileName2);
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
        public void WriteError(string message, System.Exception ex)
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
                var logLine = string.Format(System.DateTime.Now.ToString("yyyy-MM-dd h:mm:ss.fff"));
                File.AppendAllText(_logFilePath, logLine + " " + type.ToString() + ": " + message + "\r\n");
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
                    File.AppendAllText(_logFilePath, exception.ToString() + "\r\n" + exception.StackTrace + "\r\n");
                    if (exception.InnerException != null)
                    {
                        this.WriteException(type, string.Empty, exception.InnerException);
                    }
                }
            }
            catch { }
        }
    }

}
