/*
 * Init-only record of one plan deployed to a location; apart from the plan ID and name, every
 * dataset, snapshot and activation field is nullable.
 */
using System;

namespace Eldatec.Platform.Contracts.Ecm;

public record LocationDeployment
{
    public Guid PlanId { get; init; }
    public string PlanName { get; init; } = string.Empty;
    public string? MenuDatasetId { get; init; }
    public string? MenuDatasetName { get; init; }
    public Guid? MenuSnapshotId { get; init; }
    public string? KioskDatasetId { get; init; }
    public string? KioskDatasetName { get; init; }
    public Guid? KioskSnapshotId { get; init; }
    public DateTime? ActivationTime { get; init; }
    public string? ActivationStatus { get; init; }
}
