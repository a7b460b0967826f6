namespace Eldatec.Platform.Contracts.Gcs;

/// <summary>
/// A named notification of an organization; GCS sends it to each of the notification's recipients.
/// </summary>
public record Notification
{
    public string OrganizationId { get; init; }
    public string Name { get; init; }
    public Dictionary<string, string> Data { get; init; } = new();
}
