/*
 * Checks whether the POS integration can reach its authentication service by reading the
 * integration settings from the proxy configuration, rejecting a missing base URL or handler ID,
 * and then making one authentication call. Every outcome becomes a ConnectionHealthResult instead
 * of an exception: success is healthy, and HTTP, timeout or other failures are unhealthy with a
 * message.
 */
using System;
using System.Net.Http;
using PosProxy.Config.Protos;
using System.Net.Sockets;
using System.Threading.Tasks;
using Pos.NCR.InStore.Core.Clients;
using Pos.NCR.InStore.Core.Models;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;

namespace Pos.NCR.InStore.Core.ProxyIntegration
{
    public class NCRInStoreConnectionHealth : IHealthProxyIntegration
    {
        public async Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration configuration)
        {
            try
            {
                var healthCheckConfig = configuration.PosConfig.ToObject<NCRInStoreIntegrationConfiguration>();
                // The null-conditional also covers a PosConfig that converts to null, reporting it
                // as a missing base URL; that return makes the later handlerId access safe.
                if (string.IsNullOrEmpty(healthCheckConfig?.authenticationBaseUrl))
                {
                    return ConnectionHealthResult.UnHealthyResult("NCR authentication Base URL is not configured.");
                }

                if (string.IsNullOrEmpty(healthCheckConfig.handlerId))
                {
                    return ConnectionHealthResult.UnHealthyResult("NCR handler ID is not configured.");
                }

                var client = new InStoreClient();
                await client.AuthenticateAsync(healthCheckConfig);
                return ConnectionHealthResult.HealthyResult();
            }
            catch (HttpRequestException hex)
            {
                var message = hex.Message;
                // A socket-level inner cause means the host could not be reached, so its message
                // replaces the generic HTTP one.
                if (hex.InnerException is SocketException socketException)
                {
                    message = $"Host not reachable: {socketException.Message}";
                }
                return ConnectionHealthResult.UnHealthyResult(message);
            }
            catch (TaskCanceledException)
            {
                // HttpClient timeouts surface as TaskCanceledException, so this case is reported
                // as a timeout.
                return ConnectionHealthResult.UnHealthyResult("Request timed out. Host may not be responding.");
            }
            catch (Exception ex)
            {
                return ConnectionHealthResult.UnHealthyResult(ex.Message);
            }
        }
    }
}
