/*
 * Builds and runs the agent's host. It wires logging, Sentry and binding of the two environment
 * endpoint sections, then registers the services as singletons with the timer workers and a POS
 * health check. Two hosted services follow, one bridging notifications to the hub and one starting
 * the syncs.
 */
using IntegrationProxy.Core;
using IntegrationProxy.Core.Health;
using IntegrationProxy.Core.Models;
using IntegrationProxy.Core.Services;
using IntegrationProxy.Core.Workers;
using IntegrationProxy.Service.Hubs;
using IntegrationProxy.Services;

var builder = Host.CreateDefaultBuilder(args);
builder.AddProxyLogging();
builder.ConfigureServices((context, services) =>
{
    context.AddSentry();
    services.Configure<ApimEnvironmentEndpoints>(context.Configuration.GetSection(nameof(ApimEnvironmentEndpoints)));
    services.Configure<NgeEnvironmentEndpoints>(context.Configuration.GetSection(nameof(NgeEnvironmentEndpoints)));
    services.AddSingleton<LocalDiskService>();
    services.AddSingleton<IdentityService>();
    services.AddSingleton<IConfigurationService, ConfigurationService>();
    // ActionService is registered as itself, and IActionService resolves to that same instance, so
    // both lookups share one object and its state.
    services.AddSingleton<IntegrationProxy.Core.Services.ActionService>();
    services.AddSingleton<IActionService>(provider => provider.GetRequiredService<IntegrationProxy.Core.Services.ActionService>());
    services.AddSingleton<ISyncHistoryService, SyncHistoryService>();
    services.AddSingleton<NotificationService>();
    services.AddSingleton<IMenuSyncScheduler, MenuSyncScheduler>();
    services.AddSingleton<IPusherService, PusherService>();
    services.AddSingleton<EventService>();
    // The same sharing applies here: IPosEventWorker is the EventService singleton.
    services.AddSingleton<Pos.Interface.GEM.IPosEventWorker>(provider => provider.GetRequiredService<EventService>());
    services.AddHttpClient();
    services.AddSingleton<IntegrationFactory>();
    services.AddSingleton<IHealthService, HealthService>();
    services.AddSingleton<IGEMService, GEMService>();
    // Both workers are registered under ITimerBasedWorker, so resolving
    // IEnumerable<ITimerBasedWorker> yields both, while a single resolve gets the last one,
    // GEMServiceTimerWorker.
    services.AddSingleton<ITimerBasedWorker, HealthServiceTimerWorker>();
    services.AddSingleton<ITimerBasedWorker, GEMServiceTimerWorker>();
    services.AddSingleton<SyncService>();
    services.AddSingleton<ProxyCore>();
    services.AddSingleton<PosHealthState>();
    services.AddHealthChecks().AddCheck<PosHealthCheck>("pos");
    // Hosted services start in registration order, so the bridge subscribes to notifications
    // before ProxyStartup starts the syncs; on shutdown they stop in reverse order.
    services.AddHostedService<SyncHubBridge>();
    services.AddHostedService<ProxyStartup>();
});
builder.ConfigureProxyWebHostDefaults();
builder.Build().Run();

public partial class Program { }
