/*
 * Immutable record describing one device's identity, placement, software version, health and
 * current state, along with its previous state and the time the state changed.
 */
using Eldatec.Platform.Contracts.Gsh;

public record DeviceStateDetails : ModelBase
{
    public DeviceStateDetails()
    {
    }
    
    internal long Id { get; init; }
    /// <summary>
    /// DeviceId, LocationId and OrganizationId default to the inherited Unassigned marker rather
    /// than null, so a record built without them still holds a string.
    /// </summary>
    public string DeviceId { get; init; } = Unassigned;
    public DeviceType DeviceType { get; init; }
    public string? DeviceName { get; init; }
    public string LocationId { get; init; } = Unassigned;
    public string OrganizationId { get; init; } = Unassigned;
    public string? CurrentVersion { get; init; }
    public string? IpAddress { get; init; }
    public HealthStatusType HealthStatus { get; init; }
    public string? HealthStatusMessage { get; init; }
    public DeviceState State { get; init; }
    public DeviceState? PreviousState { get; init; }
    public DateTimeOffset? StateChangeDate { get; init; }
    public DeviceModeType DeviceModeType { get; init; }
}
