/*
 * Lists API response outcomes; OK is zero and UnexpectedError is the only negative value.
 */
namespace MigrationTool.Api
{
    public enum MigrationToolApiResponseStatus
    {
        OK = 0,
        TemporaryDisabled = 1,
        CalendarIntegrationNotSupported = 2,
        RequiredVersionNotInstalled = 3,
        UnexpectedError = -1
    }
}
