/*
 * Wraps ECM endpoints as typed calls that each build one request with HttpRequestBuilder over the
 * injected HttpClient. Each call sends the request with GET, PUT or POST and returns a Result. The
 * location and plan lookups put their identifiers into the endpoint path by plain concatenation,
 * while the other calls send their request object as the body. Only the deployments lookup
 * reshapes the response; every other method returns the Result from the send call unchanged.
 */
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Common.Extensions;
using Eldatec.Platform.Contracts.Ecm;

namespace Eldatec.Platform.Client.Ecm;

internal class EcmClient : IEcmClient
{
    /// <summary>
    /// Shared by every call; the class neither creates nor disposes it.
    /// </summary>
    private readonly HttpClient httpClient;

    public EcmClient(HttpClient httpClient) => this.httpClient = httpClient;

    public async Task<Result<GetLocationResponse>> GetLocationSnapshotAsync(string locationId)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/location/" + locationId)
            .Build();

        var result = await httpRequest.GetAsync<GetLocationResponse>().ConfigureAwait(false);
        return result;
    }

    public async Task<Result<UpdatePlanActivationResponse>> UpdatePlanActivationAsync(UpdatePlanActivationRequest request)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/plan/update-activation-status")
            .WithBody(request)
            .Build();

        var result = await httpRequest.PutAsync<UpdatePlanActivationResponse>().ConfigureAwait(false);
        return result;
    }

    public async Task<Result<LocationStatusesResponse>> GetLocationsStatusesAsync(LocationStatusRequest request)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/locations/status")
            .WithBody(request)
            .Build();

        var result = await httpRequest.PostAsync<LocationStatusesResponse>().ConfigureAwait(false);
        return result;
    }

    public async Task<Result<IEnumerable<CurrentOrNextLocationDeployments>>> GetCurrentOrNextLocationDeploymentsAsync(CurrentOrNextLocationDeploymentsRequest request)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/reconciliation")
            .WithBody(request)
            .Build();

        // The response body is itself a Result envelope. The outer Result reports whether the HTTP
        // exchange worked, and its Data holds the service's own Result.
        var result = await httpRequest.PostAsync<Result<IEnumerable<CurrentOrNextLocationDeployments>>>().ConfigureAwait(false);

        // On success the inner Result is returned as is, even if it is itself an error. Otherwise
        // the outer error is rewrapped with AsErrorResult for the element type.
        return result.IsSuccess ? result.Data : result.Error.AsErrorResult<IEnumerable<CurrentOrNextLocationDeployments>>();
    }

    public async Task<Result<GetPlanDetails>> GetPlanDetailsAsync(string planid)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/plan/" + planid)
            .Build();

        var result = await httpRequest.GetAsync<GetPlanDetails>().ConfigureAwait(false);
        return result;
    }

    public async Task<Result<UpdateLocationEntityResponse>> UpdateLocationEntityAsync(UpdateLocationEntityRequest request)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("api/update-entity")
            .WithBody(request)
            .Build();

        var result = await httpRequest.PutAsync<UpdateLocationEntityResponse>().ConfigureAwait(false);
        return result;
    }
}
