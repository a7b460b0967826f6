/*
 * Checks whether the POS can take orders by posting a status request to its RequestToPos endpoint
 * and reading the XML reply. The host and port come from the POS settings in the proxy
 * configuration. The reply's Data is parsed into a status object, and the connection counts as
 * healthy only when its OkToOrder flag equals 1. Every exception along the way is caught and
 * becomes an unhealthy result carrying the exception message, so callers get a result instead of a
 * thrown error. Such exceptions include a bad configuration, a failed HTTP call and XML that
 * cannot be parsed.
 */
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using PosProxy.Config.Protos;
using Pos.PixelPoint.Core.Clients;
using Pos.Interface.GEM;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Pos.PixelPoint.Core.Constants;
using Pos.PixelPoint.Core.Models;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Eldatec.Pos.Agent.Client;

namespace Pos.PixelPoint.Core.ProxyIntegration
{
    public class PixelPointConnectionHealth : IHealthProxyIntegration
    {
        private readonly IHttpClientFactory _httpClientFactory;

        public PixelPointConnectionHealth(IHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
        }

        public async Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration configuration)
        {
            try
            {
                // Deserialize POS configuration
                var posConfiguration = configuration.PosConfig.ToObject<PixelPointIntegrationConfiguration>();

                // Prepare API request URI
                var uri = new Uri($"http://{posConfiguration.Ip}:{posConfiguration.Port}/api/RequestToPos");

                // XML request payload for status request
                var xmlRequest = $"\"<Request><RequestType>Req_Status</RequestType></Request>\"";

                // Create PixelPoint client and send request
                var client = new PixelPointBaseClient(_httpClientFactory);
                // The XML body is sent wrapped in literal double quotes. A new client is built
                // from the injected factory on every check.
                var statusResponse = await client._sendRequest<PixelPointApiResponse>(uri, HttpMethod.Post, xmlRequest, true);

                // Deserialize XML response
                var status = PixelPointHelper.DeserializeFromXmlString<PixelPointStatusResponse>(Convert.ToString(statusResponse.Data));

                // Check if OkToOrder is 1
                if (status.Status.OkToOrder == 1)
                {
                    return ConnectionHealthResult.HealthyResult();
                }

                // Any other OkToOrder value, such as 0, reports this fixed message rather than
                // anything from the POS reply.
                return ConnectionHealthResult.UnHealthyResult("Connection to Pixel Point POS failed.");
            }
            catch (Exception ex)
            {
                // Return an unhealthy result with the error message
                return ConnectionHealthResult.UnHealthyResult(ex.Message);
            }
        }
    }
}
