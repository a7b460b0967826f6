/*
 * Holds a status string, optional unit and organization identifiers, and the times of the last
 * offline and online events.
 */
namespace Pos.NCR.Models
{
    public class NCRHealthStatus
    {
        public string status { get; set; } = string.Empty;
        public string? enterpriseUnitId { get; set; }
        public DateTime lastOfflineEvent { get; set; }
        public DateTime lastOnlineEvent { get; set; }
        public string? organization { get; set; }

    }
}
