/*
 * Holds a nullable list of snapshot types that has no default value.
 */
namespace Eldatec.Pos.Data;

public record CreateSnapshotDto
{
    public List<PosSnapshotType>? SnapshotTypes { get; set; }
}
