/*
 * Reports whether the Semnox backend is reachable. It builds a Semnox client from the connection
 * fields in the proxy's POS configuration and runs the client's remote connection check, turning
 * its boolean into a healthy or unhealthy result.
 */
using System.Threading.Tasks;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using PosProxy.Config.Protos;
using Pos.EvraVik.Core.Models;
using Semnox.Sdk;
using Semnox.Sdk.Models;

namespace Pos.EvraVik.Core.ProxyIntegration
{
    public class EvraVikConnectionHealth : IHealthProxyIntegration
    {
        public async Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration config)
        {
            var integrationConfig = config.PosConfig.ToObject<EvraVikIntegrationConfiguration>();
            var semnoxConfig = new SemnoxApiConfig
            {
                BaseUrl = integrationConfig.SemnoxBaseAPIURL,
                LoginId = integrationConfig.SemnoxLoginID,
                Password = integrationConfig.SemnoxPassword,
                PosMachineName = integrationConfig.SemnoxPosMachineName
            };
            var client = new SemnoxClient(semnoxConfig);
            // No authentication happens here, so this result reflects only the remote check.
            var isHealthy = await client.RemoteConnectionCheck();
            if (!isHealthy)
            {
                return ConnectionHealthResult.UnHealthyResult(string.Format("Semnox connection is unhealthy"));
            }
            
            return ConnectionHealthResult.HealthyResult();
        }
    }
}
