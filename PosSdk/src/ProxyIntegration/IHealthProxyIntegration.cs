/*
 * Declares a POS connection health check from a proxy configuration, plus a two-state health
 * status enum.
 */
using PosProxy.Config.Protos;
using System.Threading.Tasks;

namespace Pos.Sdk.ProxyIntegration;

public interface IHealthProxyIntegration
{
    public Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration configuration);
}

public enum HealthStatus
{
    Healthy,
    UnHealthy
}
