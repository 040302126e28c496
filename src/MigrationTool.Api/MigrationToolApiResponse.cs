/*
 * Carries a status value and description text for an API reply.
 */
namespace MigrationTool.Api
{
    public class MigrationToolApiResponse
    {
        public MigrationToolApiResponseStatus Status { get; set; }
        public string Description { get; set; }
    }
}
