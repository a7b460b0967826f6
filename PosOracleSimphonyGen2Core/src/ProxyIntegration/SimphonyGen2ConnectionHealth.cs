using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using PosProxy.Config.Protos;
using Pos.Interface.GEM;
using Pos.Oracle.Simphony.Gen2.Core.Clients;
using Pos.Oracle.Simphony.Gen2.Core.Models;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;

namespace Pos.Oracle.Simphony.Gen2.Core.ProxyIntegration
{
    /// <summary>
    /// Reports the connection as healthy as soon as any configured endpoint answers the status
    /// check.
    /// </summary>
    public class SimphonyGen2ConnectionHealth : IHealthProxyIntegration
    {
        private IPosEventWorker _eventsWorker;
        public SimphonyGen2ConnectionHealth(IPosEventWorker eventWorker)
        {
            _eventsWorker = eventWorker;
        }

        /// <summary>
        /// Checks whether the POS integration connection is currently healthy or not.
        /// </summary>
        /// <param name="configuration">Proxy configuration object containing connection enpoints and credentials</param>
        /// <returns>Result object containing whether the connection is healthy or a reason the connection is unhealthy.</returns>
        public async Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration configuration)
        {
            var config = configuration.PosConfig.ToObject<SimphonyIntegrationConfiguration>();

            // The null-conditional also covers a config that failed to convert, so later uses of
            // config can assume it is non-null.
            if (string.IsNullOrWhiteSpace(config?.PrimaryLocalOrderBaseUrl))
            {
                return ConnectionHealthResult.UnHealthyResult(
                    "Primary Local Order Base URL is not configured. Update the settings on EMC.");
            }

            // A missing token is normalised to empty so the whitespace check below rejects both
            // cases with one message.
            string accessToken = configuration.PosAccessToken ?? "";

            if (string.IsNullOrWhiteSpace(accessToken))
            {
                return ConnectionHealthResult.UnHealthyResult("POS access token is not configured.");
            }

            // Build ordered list: Primary -> Secondary -> fallback BaseUrl
            var urls = new List<string>
            {
                config.PrimaryLocalOrderBaseUrl,
                config.SecondaryLocalOrderBaseUrl,
                config.BaseUrl
            }.Where(u => !string.IsNullOrWhiteSpace(u)).ToList();

            // One client is shared across every URL tried in this call.
            var baseClient = new SimphonyGen2BaseClient(_eventsWorker);
            string lastError = null;

            foreach (var baseUrl in urls)
            {
                var checksUrl = baseUrl.TrimEnd('/') + "/checks/connectionStatus";

                try
                {
                    var isHealthy = await baseClient.SendPosCheckRequest(
                        HttpMethod.Head,
                        checksUrl,
                        accessToken,
                        null,
                        config);

                    if (isHealthy)
                    {
                        // if we reached a healthy URL, consider the POS healthy
                        return ConnectionHealthResult.HealthyResult();
                    }

                    // otherwise try next
                    continue;
                }
                catch (Exception e)
                {
                    // An exception is remembered and the next URL in the list is tried.
                    lastError = e.Message;
                }
            }

            // Reached when no configured URL answered healthy.
            return ConnectionHealthResult.UnHealthyResult(lastError ?? "No working Simphony Gen 2 endpoint found.");
        }
    }
}
