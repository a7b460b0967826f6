/*
 * Reads menus, sites and health status from the remote API, using the base class to sign and send
 * each request. ReadMenuDetail takes the list from the first ReadMenu overload, picks one entry by
 * configured display name or else the first one, and fetches that menu's details with the second
 * overload. Every call is logged under a fixed API name.
 */
using Pos.NCR.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Pos.NCR;

public class NCRMenuClient : NCRBaseClient
{

    public NCRMenuClient(IHttpClientFactory httpClientFactory) : base(httpClientFactory)
    {

    }

    internal async Task<List<NCRMenuContentRoot>> ReadMenu(NCRIntegrationConfiguration ncrCredentials)
    {
        var baseUrl = $"{ncrCredentials.BaseUrl}/menu/v1/menus";
        var uri = new Uri(baseUrl);

        using var request = createRequest(uri, HttpMethod.Get, ncrCredentials, "");
        var result = await send<NCRMenuRoot>(request,"Read Menus");
        return result.Content;
    }

    /// <summary>
    /// includeInvisible=true is the only query ever set; when it is false the URL has no query
    /// string.
    /// </summary>
    internal async Task<NCRMenuDetailsRoot> ReadMenu(NCRIntegrationConfiguration ncrCredentials, string MenuId, bool includeInvisible)
    {
        UriBuilder uriBuilder = new UriBuilder($"{ncrCredentials.BaseUrl}/menu/v1/menu-details/{MenuId}");
        if (includeInvisible == true)
        {
            var query = "includeInvisible=true";
            uriBuilder.Query = query;
        }
        var uri = uriBuilder.Uri;

        using var request = createRequest(uri, HttpMethod.Get, ncrCredentials, "");
        var result = await send<NCRMenuDetailsRoot>(request,"Read Menu Details");
        return result;
    }

    internal async Task<NCRMenuDetailsRoot> ReadMenuDetail(NCRIntegrationConfiguration ncrConfig, List<NCRMenuContentRoot> nCRMenuContentRoots, bool includeInvisible)
    {

        // The name match is exact and case-sensitive; with no name configured, the first menu is
        // used. An empty list or a name that matches nothing throws.
        var selectedMenu = ncrConfig.IsMenuNameDefined()
            ? nCRMenuContentRoots.FirstOrDefault(x => x.DisplayName == ncrConfig.MenuName)
            : nCRMenuContentRoots.FirstOrDefault();
        if (selectedMenu == null)
        {
            throw new Exception($"Unable to read read NCR menu details. Configured Menu Name: {ncrConfig.MenuName}, {nCRMenuContentRoots.Count} menus found, please configure.");
        }
        var result = await ReadMenu(ncrConfig, selectedMenu.Id, includeInvisible);
        return result;
    }

    internal async Task<NcrConfigInfoResponses> GetEnterpriseUnits(NCRIntegrationConfiguration ncrCredentials)
    {
        // One POST with an empty JSON criteria object and pageSize=5000; only this single page is
        // requested.
        var baseUrl = ncrCredentials.BaseUrl + "/site/sites/find-by-criteria?pageSize=5000";
        var uri = new Uri(baseUrl);
        using var request = createRequest(uri, HttpMethod.Post, ncrCredentials, "{}");
        var response = await send<NcrConfigInfoResponses>(request, "Find Sites By Criteria");
        return response;
    }

    internal async Task<NCRHealthStatus> GetNCRHealthStatus(NCRIntegrationConfiguration ncrCredentials)
    {
        var baseUrl = $"{ncrCredentials.BaseUrl}/order-monitor/v1/sites/{ncrCredentials.EnterpriseUnit}/health";
        var uri = new Uri(baseUrl);
        using var request = createRequest(uri, HttpMethod.Get, ncrCredentials, "");
        // With IsReturnResponse, a failed health response is deserialized into NCRHealthStatus
        // instead of throwing, though 403 and transient codes still throw.
        var response = await send<NCRHealthStatus>(request, "Read NCR Health Status", IsReturnResponse: true);
        return response;
    }

}
