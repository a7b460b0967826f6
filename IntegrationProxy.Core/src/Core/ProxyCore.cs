/*
 * Runs the agent's lifecycle: registration, login, logout, pulling configuration from the backend
 * and running the background syncs. Register stores an identity through the action service, forces
 * a configuration pull, enrolls the device and starts syncs; Logout disenrolls and then deletes
 * the stored identity, configuration and sync history. Remote configuration reaches the
 * configuration service only through readLatestConfig, which shifts menu schedule times to local
 * time, maps the response to the proto model, and writes it only when it differs from the stored
 * copy apart from BlobConfig. StartSyncs needs an authenticated identity and a valid config, and
 * wires remote push handlers and a periodic config check into the sync service.
 */
using System;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Eldatec.Pos.Data;
using IntegrationProxy.Core.Core;
using IntegrationProxy.Core.Models;
using IntegrationProxy.Core.Services;
using Pos.Sdk.ProxyIntegration;
using Serilog;
using ProxyConfiguration = PosProxy.Config.Protos.ProxyConfiguration;

namespace IntegrationProxy.Core
{
    public class ProxyCore : IDisposable
    {
        /// <summary>
        /// 900000 ms is 15 × 60 × 1000, the config check interval used when no ProxySyncConfig is
        /// stored or received.
        /// </summary>
        private const int Default15MinutesInMilliseconds = 900000;
        private readonly IdentityService identityService;
        private readonly IConfigurationService configurationService;
        private readonly ActionService actionService;
        private readonly SyncService syncService;
        private readonly ISyncHistoryService syncHistory;
        private readonly IPusherService pusherService;
        private readonly NotificationService notificationService;
        private readonly IClock clock;
        private readonly IntegrationFactory integrationFactory;

        public ProxyCore(IdentityService identityService, IConfigurationService configurationService, ActionService actionService, SyncService syncService, ISyncHistoryService syncHistory, IPusherService pusherService, 
            NotificationService notificationService, IClock clock, IntegrationFactory integrationFactory)
        {
            this.identityService      = identityService;
            this.configurationService = configurationService;
            this.actionService        = actionService;
            this.syncService          = syncService;
            this.syncHistory          = syncHistory;
            this.pusherService        = pusherService;
            this.notificationService  = notificationService;
            this.clock                = clock;
            this.integrationFactory   = integrationFactory;
        }

        /// <summary>
        /// Does not throw: a missing configuration, an unhealthy result and any exception all come
        /// back as an unhealthy result with a message.
        /// </summary>
        public async Task<ConnectionHealthResult> GetPosConnectivityHealthAsync()
        {
            var config = configurationService.Read();
            if (config is null)
                return ConnectionHealthResult.UnHealthyResult("No configuration loaded.");

            try
            {
                var healthProxy = integrationFactory.GetHealthProxyIntegration();
                var result = await healthProxy.IsPosConnectionHealthy(config);
                return result.HealthStatus == HealthStatus.Healthy
                    ? ConnectionHealthResult.HealthyResult()
                    : ConnectionHealthResult.UnHealthyResult(result.Message ?? "Connection failed.");
            }
            catch (Exception ex)
            {
                // The inner message is appended after a space, so an outer "Request failed" with
                // an inner "Connection refused" reports "Request failed Connection refused".
                var message = ex.Message;
                if (ex.InnerException != null)
                    message += " " + ex.InnerException.Message;
                return ConnectionHealthResult.UnHealthyResult(message);
            }
        }

        /// <summary>
        /// The order matters: actionService.Register writes the identity that the config pull
        /// needs, and the forced pull writes the config that the enrollment request reads.
        /// Enrollment failures, including one from a null config, are swallowed so registration
        /// still completes.
        /// </summary>
        public async Task<Dashboard> Register(string code)
        {
            await actionService.Register(code);
            var config = await GetNewConfig(true, true);

            var installationId = configurationService.GetInstallationInstance()?.Id;
            identityService.Read(); //Current sometimes has stale data
            try
            {
                var request = new EnrollmentRequest()
                {
                    DeviceId = installationId, DeviceName = $"Agent[{config.PosType}]-{config.LocationName}", DeviceType = HealthDeviceType.Proxy, 
                    LocationId = config.LocationId, CompanyId = config.CompanyId, CurrentVersion = HealthService.GetVersion(), 
                    IpAddress = HealthService.GetIpAddress()
                };
                var client = await actionService.GetClient();
                await client.EnrollDeviceAsync(request);
            }
            catch (Exception) { /*silent fail*/ }

            var history = syncHistory.Read();
            // Any syncs already running, including those just started by GetNewConfig, are
            // disposed before StartSyncs runs again.
            syncService.Dispose();
            await StartSyncs();
            Log.Logger.Information("Registered");
            return new Dashboard(config, history, ProxyStatus.Running.ToString(), identityService.Read());
        }

        /// <summary>
        /// Makes no remote call; it only checks the stored identity and config, and throws when
        /// either is missing or invalid so the device must register again.
        /// </summary>
        public Dashboard Login()
        {
            var config = configurationService.Read();

            if (!identityService.IsAuthenticated() || !configurationService.IsValidConfig())
                throw new Exception("Unable to authenticate - this device needs to be re-registered.");

            var history = syncHistory.Read();
            Log.Logger.Information("Logged In");
            return new Dashboard(config, history, ProxyStatus.Running.ToString(), identityService.Read());
        }

        /// <summary>
        /// Disenrollment runs before the local deletes because GetClient needs the stored identity
        /// to reach the backend. Any exception there, including one from a missing config, is
        /// swallowed so the identity, config and history are still deleted.
        /// </summary>
        public async Task Logout()
        {
            var config = configurationService.Read();
            var identity = identityService.Read();
            var installationId = configurationService.GetInstallationInstance()?.Id;
            
            try
            {
                var request = new DisenrollmentRequest() { DeviceId = installationId, LocationId = config.LocationId, Reason = "Logged Out"};
                var client = await actionService.GetClient();
                await client.DisenrollDeviceAsync(request);
            }

            catch (Exception) { /*silent fail*/ }

            identityService.Delete();
            configurationService.Delete();
            syncHistory.Delete();
            syncService.Dispose();
            Log.Logger.Information("Logged Out");
        }

        /// <summary>
        /// Returns the newly written config, or the stored one when readLatestConfig returns null
        /// because nothing changed, nothing came back or the pull failed. Syncs restart only when a
        /// new config was written, so an unchanged config leaves running syncs alone.
        /// </summary>
        public async Task<ProxyConfiguration> GetNewConfig(bool forceUpdate = false, bool reinitializeSyncs = true)
        {
            var config = await readLatestConfig(forceUpdate);
            if (config is null)
                return configurationService.Read();

            if (reinitializeSyncs)
            {
                syncService.Dispose();
                await StartSyncs();
            }
            Log.Logger.Information("New Config Pulled");
            return config;
        }

        /// <summary>
        /// Returns the new config only when it was written; every other path, an exception
        /// included, returns null. Each path that does not throw records the next config sync time
        /// and raises a notification: config changed when a config was written, sync history
        /// changed otherwise.
        /// </summary>
        private async Task<ProxyConfiguration> readLatestConfig(bool forceUpdate = false)
        {
            try
            {
                var config = configurationService.Read();
                // A forced pull, or a stored config that has no sync version, sends an empty
                // version instead of the stored one.
                var version = forceUpdate || string.IsNullOrEmpty(config?.ProxySyncConfig?.SyncVersion) 
                    ? "" 
                    : config.ProxySyncConfig.SyncVersion;

                var newConfig = await actionService.GetProxyConfiguration(version);
                // The next cycle is first computed from the stored interval; when a new config is
                // written it is recomputed from the new one.
                var syncInterval = config?.ProxySyncConfig?.SyncInterval ?? Default15MinutesInMilliseconds;
                var nextCycle = clock.Now.AddMilliseconds(syncInterval);
                if (newConfig?.ProxyConfiguration is not null)
                {   
                    if (newConfig?.ProxyConfiguration?.MenuSyncConfig?.SyncTimes != null)
                    {
                        // Schedule times arrive in UTC and are rewritten to local hour and minute
                        // for today. For example, 14:15 UTC at UTC+2 becomes hour 16, minute 15. A
                        // time that crosses midnight moves its days of the week with it.
                        foreach (var sync in newConfig.ProxyConfiguration.MenuSyncConfig.SyncTimes)
                        {
                            // Convert the scheduled hour and quarter to local time for the current day
                            var utcTime = new DateTime(DateTime.UtcNow.Year,
                                                       DateTime.UtcNow.Month,
                                                       DateTime.UtcNow.Day,
                                                       sync.ScheduleHour,
                                                       sync.ScheduleHourQuarter,
                                                       0,
                                                       DateTimeKind.Utc);

                            var localTime = utcTime.ToLocalTime();
                            // UTC and local dates differ by at most one day, so dayShift is -1, 0
                            // or 1, and adding 7 before the modulo keeps the result in 0 to 6.
                            var dayShift = (localTime.Date - utcTime.Date).Days;

                            sync.ScheduleHour = localTime.Hour;
                            sync.ScheduleHourQuarter = localTime.Minute;
                            // Example: 23:30 UTC at UTC+2 becomes 01:30 the next day, so dayShift
                            // is 1 and Saturday (6) maps to (6 + 1 + 7) % 7 = 0, Sunday. The sync
                            // entries are changed in place on the response, and the local minute
                            // goes back into ScheduleHourQuarter, the field the UTC minute was
                            // read from.
                            sync.DaysOfWeek = sync.DaysOfWeek.Select(day => (DayOfWeek)(((int)day + dayShift + 7) % 7)).ToList();
                        }
                    }

                    // Mapping runs after the time shift, so both the stored model and the compared
                    // model hold local schedule times.
                    var internalModel = MapToInternalModel(newConfig.ProxyConfiguration);
                    
                    // Only write if config has actually changed (excluding BlobConfig, whose SasUri rotates)
                    if (!AreConfigsEqualExcludingBlob(config, internalModel) || forceUpdate)
                    {
                        // forceUpdate writes even an identical config, so Register and the remote
                        // config-changed handler always get a write and a config-changed
                        // notification.
                        configurationService.Write(internalModel);
                        config = internalModel;
                        
                        // Only update sync timestamp and notify when config actually changed
                        syncInterval = config?.ProxySyncConfig?.SyncInterval ?? Default15MinutesInMilliseconds;
                        nextCycle = clock.Now.AddMilliseconds(syncInterval);
                        syncHistory.WriteConfigSynced(nextCycle);
                        notificationService.RaiseConfigChanged();
                        
                        return config;
                    }
                    
                    // Config hasn't changed, just update sync timestamp
                    syncHistory.WriteConfigSynced(nextCycle);
                    notificationService.RaiseSyncHistoryChanged();
                    return null;
                }
                
                // No new config available, just update sync timestamp
                syncHistory.WriteConfigSynced(nextCycle);
                notificationService.RaiseSyncHistoryChanged();
            }
            catch(Exception ex)
            {
                Log.Logger.Error(ex, "Error reading latest config");
            }
            return null;
        }

        /// <summary>
        /// Compares two configurations excluding the BlobConfig, since its SasUri is expected to change
        /// on every API call due to SAS token rotation. This property represents a uni-directional data flow
        /// from the proxy to the POS and frequently changes on the backend.
        /// </summary>
        /// <param name="currentConfig">The current configuration</param>
        /// <param name="newConfig">The new configuration to compare</param>
        /// <returns>True if configurations are equal (excluding BlobConfig), false otherwise</returns>
        private bool AreConfigsEqualExcludingBlob(ProxyConfiguration currentConfig, ProxyConfiguration newConfig)
        {
            // A null stored config against a received one counts as a change, so the first pull
            // after install writes.
            if (currentConfig == null && newConfig == null) return true;
            if (currentConfig == null || newConfig == null) return false;

            // Serialize configurations excluding BlobConfig
            var currentJson = SerializeWithoutBlob(currentConfig);
            var newJson = SerializeWithoutBlob(newConfig);
            
            // Equality is a plain string comparison of the two JSON texts, so any difference in a
            // serialized field, PosAccessToken included, counts as a change.
            return currentJson == newJson;
        }

        /// <summary>
        /// Serializes a configuration to JSON excluding the BlobConfig
        /// </summary>
        /// <param name="config">The configuration to serialize</param>
        /// <returns>JSON string representation without BlobConfig</returns>
        private string SerializeWithoutBlob(ProxyConfiguration config)
        {
            // Both configs go through this same anonymous type, so their JSON lists the same
            // properties in the same order.
            var configWithoutBlob = new
            {
                config.PosType,
                config.CompanyId,
                config.LocationId,
                config.LocationName,
                config.PosAccessToken,
                config.PosConfig,
                config.InventoryCheckConfig,
                config.MenuSyncConfig,
                config.ProxySyncConfig,
                config.PosConnectorConfigurationId
                // Intentionally excluding BlobConfig since its SasUri rotates frequently
            };

            return JsonSerializer.Serialize(configWithoutBlob);
        }

        /// <summary>
        /// Null input maps to null. BlobConfig, InventoryCheckConfig and ProxySyncConfig stay null
        /// when the source lacks them, and a null ProxySyncConfig makes readers fall back to the
        /// 15-minute default.
        /// </summary>
        private ProxyConfiguration MapToInternalModel(Eldatec.Pos.Data.ProxyConfiguration config)
        {
            if (config == null) return null;
            // PosConfig drops entries whose value is null and stores the rest as their ToString
            // text, and a null PosConfig gives an empty map. A null inventory Threshold becomes 0.
            // MenuSyncConfig is always created, and stays empty when the source has no sync times.
            var internalModel = new ProxyConfiguration()
            {
                PosType = MapPosType(config.PosType),
                CompanyId = config.CompanyId,
                LocationId = config.LocationId,
                LocationName = config.LocationName,
                PosAccessToken = config.PosAccessToken,
                BlobConfig = config.BlobConfig != null ? new PosProxy.Config.Protos.BlobConfig()
                {
                    Container = config.BlobConfig.Container,
                    Folder = config.BlobConfig.Folder,
                    SasUri = config.BlobConfig.SasUri
                } : null,
                PosConfig = { config.PosConfig?.Where(f => f.Value != null).ToDictionary(f => f.Key, f => f.Value.ToString()) ?? new()},
                InventoryCheckConfig = config.InventoryCheckConfig != null ? new PosProxy.Config.Protos.ProxyInventoryCheckConfig()
                {
                    Enabled = config.InventoryCheckConfig.Enabled,
                    IntervalMinutes = config.InventoryCheckConfig.IntervalMinutes,
                    Threshold = config.InventoryCheckConfig.Threshold ?? 0
                } : null,
                MenuSyncConfig = new PosProxy.Config.Protos.MenuSyncConfig(),
                PosConnectorConfigurationId = config.PosConnectorConfigurationId
            };

            // Map MenuSyncConfig if present

            if (config.MenuSyncConfig?.SyncTimes != null)
            {
                // Days of the week are stored as their DayOfWeek integer values, Sunday as 0.
                internalModel.MenuSyncConfig.SyncTimes.AddRange(
                        config.MenuSyncConfig.SyncTimes.Select(
                        sync => new PosProxy.Config.Protos.MenuSyncTime()
                        {
                            ScheduleHour = sync.ScheduleHour,
                            ScheduleHourQuarter = sync.ScheduleHourQuarter,
                            DaysOfWeek = { sync.DaysOfWeek.Select(d => (int)d) }
                        })
                    );
            }

            // Map ProxySyncConfig if present
            if (config.ProxySyncConfig != null)
            {
                internalModel.ProxySyncConfig = new PosProxy.Config.Protos.ProxySyncConfig
                {
                    SyncInterval = config.ProxySyncConfig.SyncInterval,
                    SyncVersion = config.ProxySyncConfig.SyncVersion,
                    PusherAppKey = config.ProxySyncConfig.PusherAppKey,
                    PusherCluster = config.ProxySyncConfig.PusherCluster
                };
            }

            return internalModel;
        }
        
        /// <summary>
        /// Any value that is not listed maps to None.
        /// </summary>
        private PosProxy.Config.Protos.PosType MapPosType(Eldatec.Pos.Data.PosType posType)
        {
            return posType switch
            {
                Eldatec.Pos.Data.PosType.Micros3700 => PosProxy.Config.Protos.PosType.Micros3700,
                Eldatec.Pos.Data.PosType.SimphonyGen2 => PosProxy.Config.Protos.PosType.SimphonyGen2,
                Eldatec.Pos.Data.PosType.SyreBex => PosProxy.Config.Protos.PosType.SyreBex,
                Eldatec.Pos.Data.PosType.EvraVik => PosProxy.Config.Protos.PosType.EvraVik,
                Eldatec.Pos.Data.PosType.PixelPoint => PosProxy.Config.Protos.PosType.PixelPoint,
                Eldatec.Pos.Data.PosType.InStore => PosProxy.Config.Protos.PosType.InStore,
                Eldatec.Pos.Data.PosType.SimphonyGen1 => PosProxy.Config.Protos.PosType.SimphonyGen1,
                Eldatec.Pos.Data.PosType.Mulesoft => PosProxy.Config.Protos.PosType.Mulesoft,
                _ => PosProxy.Config.Protos.PosType.None
            };
        }

        /// <summary>
        /// Starts only when the stored identity is authenticated and the config is valid; otherwise
        /// it logs and returns without subscribing or starting anything.
        /// </summary>
        public async Task StartSyncs()
        {
            if (identityService.IsAuthenticated() && configurationService.IsValidConfig())
            {
                Log.Logger.Information("Starting Syncs..");
                Sentry.SentrySdk.ConfigureScope(scope =>
                {
                    scope.SetTag("machineName", Environment.MachineName);
                    // agentVersion falls back to "dev" when the assembly has no version.
                    scope.SetTag("agentVersion", GetType().Assembly.GetName().Version?.ToString() ?? "dev");
                    scope.SetTag("locationId", configurationService.Read().LocationId);
                });

                // The delegate handed to the sync service pulls config without forcing it, then
                // calls ConnectAsync, and returns true only when a new config was written.
                Func<Task<bool>> configElapsed = async () =>
                {
                    var newConfig = await readLatestConfig();
                    await pusherService.ConnectAsync();
                    return newConfig != null;
                };

                // Three push handlers are registered in this order: a menu export, which asks the
                // backend to resync the POS only after a successful export, a log export, and a
                // config-changed handler.
                await pusherService.SubscribeAsync(async () =>
                {
                    Log.Logger.Information("[REMOTE] Menu export started.");
                    var menu = await syncService.SyncMenu();
                    if (menu)
                    {
                        Log.Logger.Information("[REMOTE] Menu export completed.");
                        await actionService.ForcePosSync();
                    }
                    else
                    {
                        Log.Logger.Error("[REMOTE] Menu Sync Failed.");
                    }
                }, async () =>
                {
                    Log.Logger.Information("[REMOTE] Log export started.");
                    await syncService.SyncLog(false);
                    Log.Logger.Information("[REMOTE] Log export completed.");
                }, async () =>
                {
                    Log.Logger.Information("[REMOTE] Config changed notification received - calling get proxy and updating config file.");
                    // The forced pull writes the config even when it has not changed, but
                    // reinitializeSyncs is false, so the running syncs keep going.
                    await GetNewConfig(true, false);
                    Log.Logger.Information("[REMOTE] Config file updated.");
                });

                // The installation instance is initialized before syncs start; Register and Logout
                // read its Id as the device id.
                configurationService.TryInitializeInstallationInstance();
                await syncService.Start(configElapsed);
            }
            else
            {
                Log.Logger.Information("Could not start syncs, identity or config missing. ReRegister.");
            }
        }

        /// <summary>
        /// Returns null rather than throwing when the identity or config is missing, unlike Login.
        /// </summary>
        public Dashboard GetDashboard()
        {
            if (identityService.IsAuthenticated() && configurationService.IsValidConfig())
                return new Dashboard(configurationService.Read(), syncHistory.Read(), ProxyStatus.Running.ToString(), identityService.Read());

            return null;
        }

        public SyncHistory GetSyncHistory() { return syncHistory.Read(); }

        /// <summary>
        /// A failed export throws, so ForcePosSync runs only after a successful one.
        /// </summary>
        public async Task SyncMenu()
        {
            var result = await syncService.SyncMenu();
            if (!result)
                throw new Exception("Menu Export Failed.");
            
            //lets tell pos to resend menu data.
            await actionService.ForcePosSync();
        }

        public Task SyncLogs()
        {
            return syncService.SyncLog(false);
        }

        public async Task SyncItem86()
        {
            await syncService.SyncItem86();
        }

        public void Dispose()
        {
            syncService.Dispose();
            // The unsubscribe is started but not awaited, so Dispose returns without waiting for
            // it to finish.
            pusherService.Unsubscribe().ConfigureAwait(false).GetAwaiter();
            Log.Logger.Information("Syncs Disposed.");
        }
    }
}
