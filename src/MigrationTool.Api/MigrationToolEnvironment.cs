/*
 * Distinguishes running the migration tool on a server from running it locally.
 */
namespace MigrationTool.Api
{
    public enum MigrationToolEnvironment
    {
        Server,
        Local
    }
}
