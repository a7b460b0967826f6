/*
 * Message naming a location and a plan by string IDs.
 */
namespace Eldatec.Platform.Contracts.Ecm;

public record SnapshotPublishedMessage
{
    public string LocationId { get; set; } = string.Empty;
    public string PlanId { get; set; } = string.Empty;
}
