/*
 * Writes one message at each log level, echoing each raised message to the console, then prints an
 * OK response naming the log file's path.
 */
using System;
using System.IO;
using MigrationTool.Api;

var logger = new Logger { LogFolder = args.Length > 0 ? args[0] : "" };
logger.OnLogging += message => Console.WriteLine(message);

logger.WriteInformation("Migration started");
logger.WriteWarning("No time entries found");
logger.WriteError("Migration failed", new InvalidOperationException("Step failed", new IOException("Source unreadable")));

var response = new MigrationToolApiResponse
{
    Status = MigrationToolApiResponseStatus.OK,
    Description = "Log written to " + Path.Combine(logger.LogFolder, logger.LogFileName)
};
Console.WriteLine(response.Status + ": " + response.Description);
