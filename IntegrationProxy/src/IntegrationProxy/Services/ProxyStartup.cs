using IntegrationProxy.Core;

namespace IntegrationProxy.Services
{
    /// <summary>
    /// Starts the syncs of a registered agent when the host starts (ProxyCore skips them when the
    /// agent is not registered) and disposes ProxyCore when it stops.
    /// </summary>
    public class ProxyStartup(ProxyCore proxyCore) : IHostedService
    {
        public Task StartAsync(CancellationToken cancellationToken) => proxyCore.StartSyncs();

        public Task StopAsync(CancellationToken cancellationToken)
        {
            proxyCore.Dispose();
            return Task.CompletedTask;
        }
    }
}
