/*
 * Reports the POS connection as healthy for every configuration, without contacting the POS or
 * reading the configuration.
 */
using Pos.Sdk.ProxyIntegration;
using PosProxy.Config.Protos;

namespace POS.VallaRen.ProxyIntegration;

public class SyreBexConnectionHealth : IHealthProxyIntegration
{
    public Task<ConnectionHealthResult> IsPosConnectionHealthy(ProxyConfiguration configuration) => Task.FromResult(ConnectionHealthResult.HealthyResult());
}
