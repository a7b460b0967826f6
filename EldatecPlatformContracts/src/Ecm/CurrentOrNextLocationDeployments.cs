/*
 * Request and result shapes for location deployment lookups: a request lists location ids with
 * paging, and each result record pairs a plan's dataset and snapshot ids with location timing.
 */
using System;
using System.Collections.Generic;
using Eldatec.Platform.Contracts.Common;

namespace Eldatec.Platform.Contracts.Ecm
{
    public class CurrentOrNextLocationDeploymentsRequest
    {
        public List<string> LocationIds { get; set; } = new List<string>();
        public Pagination Pagination { get; set; } = new Pagination();
    }

    public record CurrentOrNextLocationDeployments
    {
        public Guid? PlanId { get; init; }
        public string PlanName { get; init; } = string.Empty;
        public string? MenuDatasetId { get; init; }
        public Guid? MenuSnapshotId { get; init; }
        public string? KioskDatasetId { get; init; }
        public Guid? KioskSnapshotId { get; init; }
        public string ActivationStatus { get; init; } = string.Empty;

        /// <summary>
        /// Unlike the init-only fields above, these stay settable after construction; default! only
        /// suppresses nullability warnings, so the values still start null.
        /// </summary>
        public string? Availability { get; set; } = default!;
        public string? LocationId { get; set; } = default!;
        public DateTime? ActivateOn { get; set; }
    }
}
