/*
 * Names a location and holds its current and upcoming deployments, either of which may be null.
 */
namespace Eldatec.Platform.Contracts.Ecm;

public record LocationDetails
{
    public string LocationId { get; init; } = string.Empty;
    public string LocationName { get; init; } = string.Empty;
    public LocationDeployment? CurrentDeployment { get; init; } 
    public LocationDeployment? UpcomingDeployment { get; init; } 
}
