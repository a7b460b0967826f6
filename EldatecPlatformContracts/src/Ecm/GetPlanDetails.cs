using System;
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Ecm
{
    /// <summary>
    /// All members are init-only. A changed copy needs a with-expression, not mutation.
    /// </summary>
    public record GetPlanDetails
    {
        public Guid Id { get; init; }
        public string Name { get; init; } = string.Empty;
        public string? Description { get; init; }

        /// <summary>
        /// Gets or sets the deployment schedule type: Asap or Scheduled.
        /// </summary>
        public PlanDeploymentType DeploymentScheduleType { get; init; } = PlanDeploymentType.Asap;

        /// <summary>
        /// Gets or sets the scheduled date and time for deployment.
        /// </summary>
        public DateTime? DeploymentScheduledOn { get; init; }

        /// <summary>
        /// Gets or sets the selected date and time the plan will go live.
        /// </summary>
        public DateTime? ActivateOn { get; init; }

        /// <summary>
        /// A plan built without an explicit mode is Automatic, and one without a status is
        /// Draft.
        /// </summary>
        public PlanActivationMode ActivationMode { get; init; } = PlanActivationMode.Automatic;

        /// <summary>
        /// Gets or sets the status of the plan, from Draft to Activated or Archived.
        /// </summary>
        public PlanStatus Status { get; init; } = PlanStatus.Draft;

        /// <summary>
        /// Gets or sets the datasets assigned to the deployment
        /// </summary>
        public List<GetPlanDestination> Destinations { get; init; }
            = new List<GetPlanDestination>();

        #region Audit fields

        /// <summary>
        /// Each audit pair is nullable and may be absent.
        /// </summary>
        public DateTime? CreatedOn { get; init; }
        public string? CreatedBy { get; init; }

        public DateTime? ModifiedOn { get; init; }
        public string? ModifiedBy { get; init; }

        public DateTime? PublishedOn { get; init; }
        public string? PublishedBy { get; init; }

        public DateTime? ArchivedOn { get; init; }
        public string? ArchivedBy { get; init; }

        #endregion
    }
}
