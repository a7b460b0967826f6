using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Sets the POS integration of a location and its sync schedule.
/// </summary>
public class UpdatePosRequest
{
    [JsonPropertyName("locationId")]
    public string LocationId { get; set; }

    [JsonPropertyName("posIntegrationId")]
    public string PosIntegrationId { get; set; }

    [JsonPropertyName("fields")]
    public string Fields { get; set; }

    [JsonPropertyName("syncSchedule")]
    public List<UpdatePosPosSyncSchedule> SyncSchedule { get; set; } = new();
}
