using Eldatec.Pos.Data;

namespace Eldatec.Pos.Service.Client.Models;

/// <summary>
/// One snapshot run for a connector configuration.
/// </summary>
public record SnapshotGroupDto
{
    public string Id { get; set; } = string.Empty;
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
    public SnapshotStatus Status { get; set; }
    public List<PosSnapshotType> SnapshotTypes { get; set; } = new();
    public DateTime CreatedOn { get; set; }
}

/// <summary>
/// A snapshot group with its snapshots, when they were asked for.
/// </summary>
public record SnapshotGroupFullDto : SnapshotGroupDto
{
    public List<SnapshotArtifactDto> Snapshots { get; set; } = new();
}

/// <summary>
/// One stored snapshot; BlobPath starts with the snapshot group id and Snapshot holds the JSON content.
/// </summary>
public record SnapshotArtifactDto
{
    public string Id { get; set; } = string.Empty;
    public string BlobPath { get; set; } = string.Empty;
    public string? Snapshot { get; set; }
}

public record SnapshotValidationResultDto : ValidateResult
{
}
