/*
 * Carries plan and location ids, an activation status and an optional message.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Ecm;

public record UpdatePlanActivationRequest
{
    [Required]
    public string PlanId { get; init; } = string.Empty;

    [Required]
    public string LocationId { get; init; } = string.Empty;

    /// <summary>
    /// The status is nullable so that Required can flag it when missing. A non-nullable enum would
    /// silently default.
    /// </summary>
    [Required]
    public UpdateActivationStatus? Status { get; set; }
    
    public string? Message { get; set; }
}
