/*
 * Checks whether the POS can be reached by probing up to three configured base URLs in turn. It
 * converts the proxy's POS config into the integration settings and returns early when the primary
 * local order URL or the access token is missing. It then sends a HEAD request to each address's
 * connection-status path through a base client built on the shared event worker. The first probe
 * that returns true gives a healthy result, and if none does, the result is unhealthy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using PosProxy.Config.Protos;
using Pos.Sdk.ProxyIntegration;
using Pos.Interface.GEM;
using Pos.Sdk;

namespace Pos.Mulesoft.Core.ProxyIntegration;

public class MulesoftConnectionHealth : IHealthProxyIntegration
{
    private readonly IPosEventWorker _eventWorker;

    public MulesoftConnectionHealth(IPosEventWorker eventWorker)
    {
        _eventWorker = eventWorker;
    }

    public async Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration configuration)
    {
        // A null conversion result is caught by the null-conditional check below, which reports
        // the primary URL as missing.
        MulesoftIntegrationConfiguration config = configuration.PosConfig.ToObject<MulesoftIntegrationConfiguration>();
        if (string.IsNullOrWhiteSpace(config?.PrimaryLocalOrderBaseUrl))
        {
            return ConnectionHealthResult.UnHealthyResult("Primary Local Order Base URL is not configured. Update the settings on EMC.");
        }

        // A null token becomes empty, so one whitespace test covers both cases.
        var accessToken = configuration.PosAccessToken ?? "";
        if (string.IsNullOrWhiteSpace(accessToken))
        {
            return ConnectionHealthResult.UnHealthyResult("POS access token is not configured.");
        }

        // The list order sets the probe priority, and blank entries are dropped, so with only the
        // primary set the loop runs once.
        var baseUrls = new List<string> { config.PrimaryLocalOrderBaseUrl, config.SecondaryLocalOrderBaseUrl, config.BaseUrl }
            .Where(u => !string.IsNullOrWhiteSpace(u))
            .ToList();

        var baseClient = new Clients.MulesoftBaseClient(_eventWorker);

        foreach (string baseUrl in baseUrls)
        {
            // All trailing slashes are trimmed, so a base ending in one or more slashes still gets
            // a single slash before the path.
            var url = baseUrl.TrimEnd('/') + "/checks/connectionStatus";
            try
            {
                var result = await baseClient.SendPosCheckRequest(HttpMethod.Head, url, accessToken, null, config);
                // A false result falls through to the next address, just like a thrown exception.
                if (result)
                {
                    return ConnectionHealthResult.HealthyResult();
                }
            }
            catch (Exception)
            {
                // An exception moves on to the next address instead of failing.
            }
        }

        return ConnectionHealthResult.UnHealthyResult("No working Simphony Gen 2 endpoint found.");
    }
}
