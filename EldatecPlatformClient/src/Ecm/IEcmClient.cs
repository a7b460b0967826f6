/*
 * Contract for location, deployment and plan operations; every call returns a Task of Result, so
 * callers check the Result for success or error.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Ecm;

namespace Eldatec.Platform.Client.Ecm;

public interface IEcmClient
{
    Task<Result<GetLocationResponse>> GetLocationSnapshotAsync(string locationId);
    Task<Result<UpdatePlanActivationResponse>> UpdatePlanActivationAsync(UpdatePlanActivationRequest request);
    Task<Result<LocationStatusesResponse>> GetLocationsStatusesAsync(LocationStatusRequest request);
    Task<Result<IEnumerable<CurrentOrNextLocationDeployments>>> GetCurrentOrNextLocationDeploymentsAsync(CurrentOrNextLocationDeploymentsRequest request);
    Task<Result<GetPlanDetails>> GetPlanDetailsAsync(string planid);
    Task<Result<UpdateLocationEntityResponse>> UpdateLocationEntityAsync(UpdateLocationEntityRequest request);
}
