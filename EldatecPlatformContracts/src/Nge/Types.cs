/*
 * Records modelling an experiment in an organization: its status, lifecycle timestamps, audit
 * fields and up to two variants. Each variant may reference menu and kiosk snapshots and carries a
 * sample percentage and its assigned kiosk devices.
 */
using System.Text.Json.Serialization;
using System.Collections.Generic;
using System;

namespace Eldatec.Platform.Contracts.Nge
{
    /// <summary>
    /// The required modifier makes the compiler reject object initializers that omit Id,
    /// OrganizationId or Status.
    /// </summary>
    public record Experiment
    {
        public required string Id { get; init; }

        public required string OrganizationId { get; init; }

        public string Name { get; init; } = string.Empty;

        public DateTime? ActivatedOn { get; init; }

        public DateTime? CompletedOn { get; init; }

        public required ExperimentStatus Status { get; init; }

        public ExperimentVariant? VariantA { get; init; }

        public ExperimentVariant? VariantB { get; init; }

        public DateTime? CreatedOn { get; init; }

        public string? CreatedBy { get; init; }

        public DateTime? ModifiedOn { get; init; }

        public string? ModifiedBy { get; init; }
    }

    public record ExperimentVariant
    {
        public required string VariantId { get; init; }

        public string Name { get; init; } = string.Empty;

        public ExperimentSnapshot? MenuSnapshot { get; init; }

        public ExperimentSnapshot? KioskSnapshot { get; init; }

        /// <summary>
        /// Nothing here limits the range; when unset it stays 0.
        /// </summary>
        public int SamplePercentage { get; init; }

        /// <summary>
        /// Starts empty, so a new variant has no devices rather than a null list.
        /// </summary>
        public List<ExperimentDevice> Devices { get; init; } = new List<ExperimentDevice>();
    }

    public record ExperimentSnapshot
    {
        public required string SnapshotId { get; init; }

        /// <summary>
        /// Declared nullable but defaults to empty, so it is null only if null is assigned.
        /// </summary>
        public string? SnapshotName { get; init; } = string.Empty;
    }

    public record ExperimentDevice
    {
        public required string KioskId { get; init; }

        /// <summary>
        /// Like SnapshotName, empty by default and null only when set to null.
        /// </summary>
        public string? KioskName { get; init; } = string.Empty;

        public DateTime? AddedOn { get; init; }
    }
}
