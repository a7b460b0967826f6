/*
 * Mutable record pairing a location with the kiosk and menu dataset IDs it targets in a plan.
 */
using System;

namespace Eldatec.Platform.Contracts.Ecm;

public record GetPlanDestination
{
    public string LocationId { get; set; } = string.Empty;
    public string KioskDatasetId { get; set; } = string.Empty;
    public string MenuDatasetId { get; set; } = string.Empty;
    /// <summary>
    /// Status, its timestamp, errors and rollback details are nullable and stay null until
    /// assigned.
    /// </summary>
    public string? Status { get; set; }
    public DateTime? StatusOn { get; set; }
    public string? Errors { get; set; }
    public UseLastSnapshot UseLast { get; set; }
    public DateTime? RolledBackOn { get; set; }
    public string? RolledBackBy { get; set; }
}
