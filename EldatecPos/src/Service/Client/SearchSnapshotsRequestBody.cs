/*
 * Request bodies for snapshot searches, with an optional date range, status, count and
 * continuation token; the multi-configuration form adds the configuration ids, and the client
 * posts both as JSON.
 */
using Eldatec.Pos.Service.Client.Models;

namespace Eldatec.Pos.Service.Client
{
    public record SearchSnapshotsRequestBody
    {
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public SnapshotStatus? Status { get; set; }
        public int? Count { get; set; }
        public string? ContinuationToken { get; set; }
    }

    public record SearchMultipleSnapshotsRequestBody : SearchSnapshotsRequestBody
    {
        public string[] PosConnectorConfigurationIds { get; init; } = [];
    }
}
