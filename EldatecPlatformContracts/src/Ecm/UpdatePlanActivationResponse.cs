/*
 * A single flag reporting an update outcome, false unless it is set.
 */
namespace Eldatec.Platform.Contracts.Ecm;

public record UpdatePlanActivationResponse
{
    public bool Updated { get; set; }
}
