/*
 * Groups snapshot types with an optional source and a message that defaults to empty.
 */
namespace Eldatec.Pos.Data;

public record CreateSuccessSnapshotGroupDto
{
    public List<PosSnapshotType>? SnapshotTypes { get; set; }
    public SnapshotSource? Source { get; set; }
    public string? Message { get; set; } = string.Empty;
}
