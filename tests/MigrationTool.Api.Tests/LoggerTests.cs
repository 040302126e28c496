/*
 * Tests Logger against a temporary folder that is deleted recursively on dispose. The tests expect
 * one file line per level, the bare message raised through OnLogging, the exception chain written
 * after an error, and no output when logging is disabled. A further test expects an old log to be
 * renamed to .bak when a Logger is constructed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace MigrationTool.Api.Tests
{
    public class LoggerTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own empty
        /// directory.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

        public void Dispose() => Directory.Delete(_folder, true);

        private string LogPath => Path.Combine(_folder, "MigrationTool.log");

        [Fact]
        public void InformationAndWarningAreWrittenAndRaised()
        {
            var logger = new Logger { LogFolder = _folder };
            var raised = new List<object>();
            logger.OnLogging += raised.Add;

            logger.WriteInformation("started");
            logger.WriteWarning("careful");
            // This is set after writing, so the final assertion shows that an empty folder is
            // ignored and the earlier value is kept.
            logger.LogFolder = "";

            var lines = File.ReadAllLines(LogPath);
            Assert.EndsWith(" Information: started", lines[0]);
            Assert.EndsWith(" Warning: careful", lines[1]);
            // Handlers receive only the message text, without the timestamp or level prefix that
            // the file lines carry.
            Assert.Equal(new object[] { "started", "careful" }, raised);
            Assert.Equal(_folder, logger.LogFolder);
        }

        [Fact]
        public void ErrorWritesExceptionAndInnerException()
        {
            var logger = new Logger { LogFolder = _folder };
            var error = new InvalidOperationException("outer", new ArgumentException("inner"));

            logger.WriteError("failed", error);

            var lines = File.ReadAllLines(LogPath);
            Assert.EndsWith(" Error: failed", lines[0]);
            Assert.StartsWith("System.InvalidOperationException: outer", lines[1]);
            // The inner exception is expected to start its own Error entry with an empty message.
            Assert.Contains(lines, line => line.EndsWith(" Error: "));
            Assert.Contains(lines, line => line.StartsWith("System.ArgumentException: inner"));
        }

        [Fact]
        public void DisabledLoggingWritesAndRaisesNothing()
        {
            var logger = new Logger { LogFolder = _folder, EnableLogging = false };
            var raised = false;
            logger.OnLogging += _ => raised = true;

            logger.WriteInformation("a");
            logger.WriteWarning("b");
            logger.WriteError("c", new Exception("d"));

            Assert.False(File.Exists(LogPath));
            Assert.False(raised);
        }

        [Theory]
        [InlineData(-5, true)]
        [InlineData(0, false)]
        public void OldLogIsMovedToBak(int days, bool moved)
        {
            File.WriteAllText(LogPath, "old");
            // With -5 days the file counts as old; with 0 it is current and must stay in place.
            File.SetCreationTime(LogPath, DateTime.Now.AddDays(days));
            var tmp = Environment.GetEnvironmentVariable("TMPDIR");
            // Restoring TMPDIR in finally keeps the change out of other tests even if construction
            // throws.
            Environment.SetEnvironmentVariable("TMPDIR", _folder);
            try
            {
                new Logger();
            }
            finally
            {
                Environment.SetEnvironmentVariable("TMPDIR", tmp);
            }

            Assert.Equal(moved, File.Exists(Path.Combine(_folder, "MigrationTool.bak")));
            Assert.Equal(!moved, File.Exists(LogPath));
        }
    }
}
