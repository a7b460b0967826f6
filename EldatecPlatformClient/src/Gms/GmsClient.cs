/*
 * Fetches menu data from GMS and also acts as a cache client tagged with the Gms collection. Menu
 * datasets are keyed by organization. The dataset lookup therefore first resolves the location to
 * its parent organization through the Prinolor client, and only then requests the resolved
 * dataset. The item-details call always returns a Result. The dataset lookup throws only when
 * organization resolution fails, and the names lookup throws on any failure.
 */
using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Client.Prinolor;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Common.Extensions;
using Eldatec.Platform.Contracts.Gms;
using Eldatec.Platform.Contracts.Prinolor;
using Eldatec.Platform.Core.Exceptions;
using System.Net;

namespace Eldatec.Platform.Client.Gms;

internal class GmsClient : IGmsClient, ICacheClient
{
    private readonly HttpClient httpClient;
    private readonly IPrinolorClient prinolorClient;

    public GmsClient(HttpClient httpClient, IPrinolorClient prinolorClient)
    {
        this.httpClient = httpClient;
        this.prinolorClient = prinolorClient;
    }

    /// <summary>
    /// Fixed value for the ICacheClient contract; always CacheCollection.Gms.
    /// </summary>
    public CacheCollection Collection => CacheCollection.Gms;

    public async Task<Result<string?>> GetMenuDatasetAsync(string datasetId, string locationId)
    {
        //Resolve the organization 
        var organizationResult = await prinolorClient.GetOrganizationParentAsync(locationId, OrganizationType.Organization).ConfigureAwait(false);
        if (!organizationResult.IsSuccess)
        {
            // Thrown as a 400 rather than returned as an error Result, so callers must be ready to
            // handle the exception.
            throw new ProblemDetailsException($"The location {locationId} did not resolve to an organization. This is a rare occurrence, please contact development.", HttpStatusCode.BadRequest);
        }

        HttpRequest httpRequest = new HttpRequestBuilder()
        .WithClient(httpClient)
        .WithEndpoint($"/api/organization/{organizationResult.Data.Id}/menuDataset/{datasetId}/resolved")
        .Build();

        // The body is parsed as a JsonObject only to be serialized back to a string at the return.
        // The caller gets JSON text, not a typed model.
        var result = await httpRequest.GetAsync<System.Text.Json.Nodes.JsonObject>();

        return result.IsSuccess ? System.Text.Json.JsonSerializer.Serialize(result.Data).AsSuccessResult<string?>() : Result<string?>.AsError(result.Error);
    }

    public async Task<Result<IEnumerable<MenuItemDetails>>> GetMenuItemDetailsAsync(MenuItemsRequest request)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organization/{request.OrganizationId}/catalog/{request.CatalogId}/item-master/list")
            .WithBody(request.MenuItemIds)
            .Build();
        var result = await httpRequest.PostAsync<IEnumerable<MenuItemDetails>>();
        return result.IsSuccess ? result.Data.AsSuccessResult() : Result<IEnumerable<MenuItemDetails>>.AsError(result.Error);
    }

    public async Task<Dictionary<string, string>> GetNamesAsync(GetNamesRequest query)
    {
        var getMenusResult = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/menuDataset/names")
            .WithBody(query)
            .Build()
            .PostAsync<Dictionary<string, string>>();

        if (!getMenusResult.IsSuccess)
        {
            // A failure surfaces as a 409 exception carrying the error message. On success the
            // dictionary is returned bare, without a Result wrapper.
            throw new ProblemDetailsException(getMenusResult.Error.Message, System.Net.HttpStatusCode.Conflict);
        }

        return getMenusResult.Data;
    }
}
