/*
 * Abstract base record for artifacts; derived records inherit these identifiers, which default to
 * empty, plus a message.
 */
namespace Eldatec.Pos.Client.Models;

public abstract record Artifact
{
    public string Id { get; init; } = string.Empty;
    public string PosConnectorConfigurationId { get; init; } = string.Empty;
    public string PosSnapshotGroupId { get; init; } = string.Empty;
    public string Message { get; init; }
}
