using IntegrationProxy.Core.Services;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.Hosting;

namespace IntegrationProxy.Service.Hubs
{
    /// <summary>
    /// The /events hub; the dashboard listens here for sync history, config and log notifications.
    /// </summary>
    public class SyncHub : Hub
    {
    }

    /// <summary>
    /// Hubs are transient, so this hosted bridge forwards NotificationService's events to every
    /// client of the hub: "SyncHistoryChanged" with the sync history, "ConfigChanged", and
    /// "LogAdded" with the log line.
    /// </summary>
    public class SyncHubBridge(NotificationService notificationService, ISyncHistoryService syncHistoryService, IHubContext<SyncHub> hub) : IHostedService
    {
        public Task StartAsync(CancellationToken cancellationToken)
        {
            notificationService.SyncHistoryChanged += OnSyncHistoryChanged;
            notificationService.ConfigChanged += OnConfigChanged;
            notificationService.LogAdded += OnLogAdded;
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            notificationService.SyncHistoryChanged -= OnSyncHistoryChanged;
            notificationService.ConfigChanged -= OnConfigChanged;
            notificationService.LogAdded -= OnLogAdded;
            return Task.CompletedTask;
        }

        private void OnSyncHistoryChanged(object source) => hub.Clients.All.SendAsync("SyncHistoryChanged", syncHistoryService.Read());

        private void OnConfigChanged(object source) => hub.Clients.All.SendAsync("ConfigChanged");

        private void OnLogAdded(object source, NotificationLog log) => hub.Clients.All.SendAsync("LogAdded", log);
    }
}
