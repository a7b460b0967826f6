/*
 * Schedules and runs the proxy's periodic syncs (configuration, menu, item86 and log export), each
 * on its own System.Timers timer, alongside injected timer workers. Start subscribes to
 * unauthorized events, then builds and starts the menu and item86 timers (only when local menu
 * sync is supported), the log timer and the workers, and creates the config timer last. Each
 * handler pauses its timer, runs one sync and resumes it in finally, so an interval counts from
 * the end of the previous run. When a config check reports a change, SyncConfig rebuilds every
 * timer except the config one. Each sync method sends its gathered event logs in finally.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Eldatec.Pos.Data;
using IntegrationProxy.Core.Core;
using IntegrationProxy.Core.Models;
using IntegrationProxy.Core.Workers;
using PosProxy.Config.Protos;
using Pos.NCR.InStore.Core.Models;
using Pos.NCR.InStore.Core.Services;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Sentry;
using Serilog;

namespace IntegrationProxy.Core.Services
{
    public class SyncService : IDisposable
    {
        private readonly IntegrationFactory integrationFactory;
        private readonly IConfigurationService configurationService;
        private readonly IActionService actionService;
        private readonly ISyncHistoryService syncHistoryService;
        private readonly NotificationService notificationService;
        private readonly LocalDiskService localDiskService;
        private readonly EventService eventService;
        private readonly IdentityService identityService;
        /// <summary>
        /// These are null after Stop and are rebuilt by the Create methods. Handlers restart their
        /// timer through these fields, so a timer nulled during a run is not restarted.
        /// </summary>
        System.Timers.Timer? MenuTimer;
        System.Timers.Timer? LogTimer;
        System.Timers.Timer? Item86Timer;
        System.Timers.Timer? ConfigTimer;
        /// <summary>
        /// Copied into a list so the workers can be created, started and stopped together with the
        /// timers.
        /// </summary>
        private readonly List<ITimerBasedWorker> timerWorkers;
        private readonly IClock clock;
        private readonly IPusherService pusherService;
        private readonly IMenuSyncScheduler menuScheduler;
        /// <summary>
        /// Snapshot of the POS config that last reached the consumer check; an equal config on a
        /// later start leaves the existing consumer alone.
        /// </summary>
        private Google.Protobuf.Collections.MapField<string, string>? kafkaPosConfig;
        /// <summary>
        /// Begins as Stopped, becomes Running once start finishes, and returns to Stopped in Stop.
        /// </summary>
        public ProxyStatus SyncStatus { get; private set; }

        public SyncService(IntegrationFactory integrationFactory,
                           IConfigurationService configurationService,
                           IActionService actionService,
                           ISyncHistoryService syncHistoryService,
                           NotificationService notificationService,
                           LocalDiskService localDiskService,
                           EventService eventService,
                           IdentityService identityService,
                           IEnumerable<ITimerBasedWorker> timeWorkers,
                           IClock clock,
                           IPusherService pusherService,
                           IMenuSyncScheduler menuScheduler)
        {
            this.integrationFactory = integrationFactory;
            this.configurationService = configurationService;
            this.actionService = actionService;
            this.syncHistoryService = syncHistoryService;
            this.notificationService = notificationService;
            this.localDiskService = localDiskService;
            this.eventService = eventService;
            this.identityService = identityService;
            this.clock = clock;
            SyncStatus = ProxyStatus.Stopped;
            timerWorkers = new List<ITimerBasedWorker>(timeWorkers);
            this.pusherService = pusherService;
            this.menuScheduler = menuScheduler;
        }

        /// <summary>
        /// The config timer is created after start, so a change found by its callback can rebuild
        /// the other syncs through SyncConfig; checkIfConfigIsNew decides whether that rebuild
        /// happens.
        /// </summary>
        public async Task Start(Func<Task<bool>> checkIfConfigIsNew)
        {
            actionService.UnauthorizedEvent += HandleUnauthorizedEvent;
            await start();

            CreateConfigTimer(async () => { await SyncConfig(checkIfConfigIsNew); });
            ConfigTimer?.Start();
        }

        /// <summary>
        /// Builds new timers on every call, replacing any earlier ones. When item86 sync is
        /// disabled in config, its timer has no Elapsed handler, so starting it runs nothing.
        /// </summary>
        private async Task start()
        {
            Log.Logger.Information("Sync Service Starting...");

            if (integrationFactory.SupportsLocalMenuSync())
            {
                CreateMenuTimer();
                CreateItem86Timer();
            }

            CreateLogTimer();
            timerWorkers.ForEach(t => t.CreateNew());

            MenuTimer?.Start();
            LogTimer?.Start();
            Item86Timer?.Start();
            timerWorkers.ForEach(t => t.Start());

            SyncStatus = ProxyStatus.Running;
            Log.Logger.Information("Sync Service Started");
            StartKafkaConsumer();
        }

        /// <summary>
        /// NCR in-store with inStoreOrdering on consumes restaurant events in the background, once
        /// per POS config: a restart with the same POS config starts no second consumer.
        /// </summary>
        private void StartKafkaConsumer()
        {
            var config = configurationService.Read();
            // A null config also returns here, because the lifted comparison against null is true.
            // MapField equality compares entries, so only a POS config with changed contents gets
            // past this check.
            if (config?.PosType != PosProxy.Config.Protos.PosType.NcrSelect || config.PosConfig.Equals(kafkaPosConfig))
                return;
            // Recorded before the inStoreOrdering flag is read, so a config with ordering off is
            // also remembered and is not checked again until it changes.
            kafkaPosConfig = config.PosConfig.Clone();
            // Runs detached; the continuation logs a faulted task, so an exception from the
            // consumer still reaches the log.
            _ = Task.Run(async () =>
            {
                if (config.PosConfig.ToObject<NCRInStoreIntegrationConfiguration>().inStoreOrdering == true)
                    await new NCRInStoreKafkaConsumerService(config).StartKafkaConsumer();
            }).ContinueWith(t => Log.Logger.Error(t.Exception, "Kafka consumer stopped"), TaskContinuationOptions.OnlyOnFaulted);
        }

        /// <summary>
        /// Leaves the config timer running unless asked, which lets SyncConfig rebuild the other
        /// syncs from inside the config timer's own callback.
        /// </summary>
        public void Stop(bool stopConfigTimer = false)
        {
            Log.Logger.Information("Sync Service Stopping...");
            actionService.UnauthorizedEvent -= HandleUnauthorizedEvent;

            MenuTimer?.Stop();
            LogTimer?.Stop();
            Item86Timer?.Stop();
            timerWorkers.ForEach(t => t.Stop());

            // Nulling the fields makes any handler that is mid-run skip its restart in finally.
            MenuTimer = null;
            LogTimer = null;
            Item86Timer = null;

            if (stopConfigTimer)
            {
                ConfigTimer?.Stop();
                ConfigTimer = null;
            }

            SyncStatus = ProxyStatus.Stopped;
            Log.Logger.Information("Sync Service Stopped");
        }

        /// <summary>
        /// The interval is nextSync minus a second clock.Now read, so 900000 ms when the clock does
        /// not move between the two reads. The handler records the next expected sync as now plus
        /// that same span.
        /// </summary>
        public void CreateConfigTimer(Func<Task> syncConfig)
        {
            ConfigTimer = new System.Timers.Timer();

            try
            {
                DateTime nextSync = clock.Now.AddMinutes(15);

                TimeSpan elapsedTime = nextSync - clock.Now;

                Log.Logger.Information($"Config NextSync: {nextSync}. Minutes: {elapsedTime.TotalMinutes}");

                ConfigTimer.Interval = elapsedTime.TotalMilliseconds;

                ConfigTimer.Elapsed += async (sender, e) =>
                {
                    // Paused during the run and resumed in finally, so the 15 minutes count from
                    // the end of one run, whether the sync succeeded or threw.
                    ConfigTimer.Stop();

                    try
                    {
                        Log.Logger.Information("[SCHEDULED] Config sync started.");
                        Log.Logger.Information($"Elapsed Config NextSync: {clock.Now.AddMinutes(elapsedTime.TotalMinutes)}. Minutes: {elapsedTime.TotalMinutes}");
                        await syncConfig.Invoke();
                        syncHistoryService.WriteConfigSynced(clock.Now.AddMinutes(elapsedTime.TotalMinutes));
                        Log.Logger.Information("[SCHEDULED] Config sync completed.");
                    }
                    catch (Exception ex)
                    {
                        // Transient network failures only log a warning; other exceptions also go
                        // to Sentry.
                        if (NetworkErrors.IsTransient(ex))
                        {
                            Log.Logger.Warning(ex, "[SCHEDULED] Transient network failure during config sync.");
                        }
                        else
                        {
                            SentrySdk.CaptureException(ex);
                            Log.Logger.Error($"[SCHEDULED] Config sync Failed. Error: {ex}");
                        }
                    }
                    finally
                    {
                        ConfigTimer?.Start();
                    }
                };
            }
            catch (Exception ex)
            {
                // A setup failure leaves the timer without a handler, so starting it later runs no
                // sync.
                SentrySdk.CaptureException(ex);
                Log.Logger.Error($"Create timer failed for Config Sync. Error: {ex}");
            }
        }

        public void CreateMenuTimer()
        {
            MenuTimer = new System.Timers.Timer();

            try
            {
                // The scheduler picks the next time from the menu sync settings, or from null when
                // no config is read. A time that is not in the future gives a non-positive
                // interval, which the Interval setter rejects with ArgumentException, landing in
                // the catch below.
                var nextSync = menuScheduler.NextMenuSync(configurationService.Read()?.MenuSyncConfig);
                syncHistoryService.WriteNextMenuSync(nextSync);
                var elapsedTime = nextSync - clock.Now;
                Log.Logger.Information($"Menu NextSync: {nextSync}. Minutes: {elapsedTime.TotalMinutes}");
                MenuTimer.Interval = elapsedTime.TotalMilliseconds;

                MenuTimer.Elapsed += async (sender, e) =>
                {
                    MenuTimer.Stop();

                    try
                    {
                        Log.Logger.Information("[SCHEDULED] Menu export started.");
                        // The interval is recomputed before syncing, so the timer restarted in
                        // finally waits for the following scheduled time rather than repeating the
                        // first span.
                        var futureNextSync = menuScheduler.NextMenuSync(configurationService.Read()?.MenuSyncConfig);
                        var futureElapsedTime = futureNextSync - clock.Now;
                        Log.Logger.Information($"Elapsed Menu NextSync: {futureNextSync}. Minutes: {futureElapsedTime.TotalMinutes}");
                        MenuTimer.Interval = futureElapsedTime.TotalMilliseconds;
                        // ForcePosSync and the history entry run only after a successful SyncMenu,
                        // which reports failure by returning false rather than throwing.
                        if (await SyncMenu())
                        {
                            await actionService.ForcePosSync();
                            syncHistoryService.WriteMenuSynced(clock.Now.AddMinutes(futureElapsedTime.TotalMinutes));
                            Log.Logger.Information("[SCHEDULED] Menu export completed.");
                        }
                        else
                        {
                            Log.Logger.Information("[SCHEDULED] Menu sync failed.");
                        }
                    }
                    catch (Exception ex)
                    {
                        if (NetworkErrors.IsTransient(ex))
                        {
                            Log.Logger.Warning(ex, "[SCHEDULED] Transient network failure during menu export.");
                        }
                        else
                        {
                            SentrySdk.CaptureException(ex);
                            Log.Logger.Error($"[SCHEDULED] Menu export Failed. Error: {ex}");
                        }
                    }
                    finally
                    {
                        MenuTimer?.Start();
                    }
                };
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                Log.Logger.Error($"Create timer failed for Menu Sync. Error: {ex}");
            }
        }

        public void CreateItem86Timer()
        {
            Item86Timer = new System.Timers.Timer();

            try
            {
                // True only when the config explicitly disables inventory checks. A missing
                // InventoryCheckConfig compares null with false, giving false, so setup goes on
                // with defaults. When true, the history records no next sync and the timer keeps
                // no handler.
                var item86_enabled = this.configurationService.Read().InventoryCheckConfig?.Enabled == false;

                if (item86_enabled)
                {
                    syncHistoryService.WriteItem86Synced(null, is86SyncEnabled: false);
                    return;
                }

                // A missing or zero interval falls back to 15 minutes; for example, 5 gives 300000
                // ms. A negative value makes the Interval setter throw into the catch below.
                var itemMinutes = this.configurationService.Read().InventoryCheckConfig?.IntervalMinutes ?? 15;
                if (itemMinutes == 0)
                {
                    itemMinutes = 15;
                }

                DateTime nextSync = clock.Now.AddMinutes(itemMinutes);

                TimeSpan elapsedTime = nextSync - clock.Now;

                Log.Logger.Information($"Item86 NextSync: {nextSync}. Minutes: {elapsedTime.TotalMinutes}");

                Item86Timer.Interval = elapsedTime.TotalMilliseconds;

                Item86Timer.Elapsed += async (sender, e) =>
                {
                    Item86Timer.Stop();

                    try
                    {
                        Log.Logger.Information("[SCHEDULED] Item86 export started.");
                        Log.Logger.Information($"Elapsed Item86 NextSync: {clock.Now.AddMinutes(elapsedTime.TotalMinutes)}. Minutes: {elapsedTime.TotalMinutes}");
                        // SyncItem86 catches its own sync errors, so the history line below also
                        // runs after a failed sync. This catch sees only what escapes it, such as
                        // an error from sending its events, or from the history write.
                        await SyncItem86();
                        syncHistoryService.WriteItem86Synced(clock.Now.AddMinutes(elapsedTime.TotalMinutes), is86SyncEnabled: true);
                        Log.Logger.Information("[SCHEDULED] Item86 export completed.");
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.Error($"[SCHEDULED] Item86 Sync Failed. Error: {ex}");
                    }
                    finally
                    {
                        Item86Timer?.Start();
                    }
                };
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                Log.Logger.Error($"Create timer failed for Item86 Sync. Error: {ex}");
            }
        }

        public void CreateLogTimer()
        {
            LogTimer = new System.Timers.Timer();

            try
            {
                // The next run is 01:00 tomorrow. At 14:30 that is 630 minutes away, so Interval
                // is 37800000 ms.
                DateTime nextSync = clock.Today.AddDays(1).AddHours(1);
                syncHistoryService.WriteNextLogSync(nextSync);

                TimeSpan elapsedTime = nextSync - clock.Now;

                Log.Logger.Information($"Log NextSync: {nextSync}. Minutes: {elapsedTime.TotalMinutes}");

                LogTimer.Interval = elapsedTime.TotalMilliseconds;

                LogTimer.Elapsed += async (sender, e) =>
                {
                    LogTimer.Stop();

                    try
                    {
                        Log.Logger.Information("[SCHEDULED] Logs export started.");

                        // Computed when the timer fires at about 01:00, so Today is already the
                        // new day and the next run lands roughly 1440 minutes later.
                        var futureNextSync = clock.Today.AddDays(1).AddHours(1);

                        var futureElapsedTime = futureNextSync - clock.Now;

                        Log.Logger.Information($"Elapsed Log NextSync: {futureNextSync}. Minutes: {futureElapsedTime.TotalMinutes}");

                        LogTimer.Interval = futureElapsedTime.TotalMilliseconds;

                        // usePreviousDay makes SyncLog pick the files for the day that has just
                        // ended.
                        await SyncLog(usePreviousDay: true);
                        syncHistoryService.WriteLogSynced(clock.Now.AddMinutes(futureElapsedTime.TotalMinutes));
                        Log.Logger.Information("[SCHEDULED] Logs export completed.");
                    }
                    catch (Exception ex)
                    {
                        SentrySdk.CaptureException(ex);
                        Log.Logger.Error($"[SCHEDULED] Log export Failed. Error: {ex}");
                    }
                    finally
                    {
                        LogTimer?.Start();
                    }
                };
            }
            catch (Exception ex)
            {
                SentrySdk.CaptureException(ex);
                Log.Logger.Error($"Create timer failed for Log Sync. Error: {ex}");
            }
        }

        public async Task SyncConfig(Func<Task<bool>> configSyncElapsed)
        {
            Log.Logger.Information("Checking Configuration...");

            // An exception from the check propagates to the caller; when scheduled, it lands in
            // the config timer handler's catch.
            var doConfigSync = await configSyncElapsed.Invoke();

            if (doConfigSync)
            {
                Log.Logger.Information("New Configuration, restarting syncs...");

                // Stop also unsubscribes the unauthorized handler, so it is added back before
                // start. The config timer is kept because, when scheduled through Start, this runs
                // inside that timer's callback.
                Stop(stopConfigTimer: false);

                actionService.UnauthorizedEvent += HandleUnauthorizedEvent;
                await start();

                // Raised only when a change was found and the syncs have been rebuilt.
                notificationService.RaiseConfigChanged();
            }

            Log.Logger.Information("Configuration up to date");
        }

        public async Task<bool> SyncMenu()
        {
            // Every event of this run shares one session id. The batch is sent in finally, so an
            // early return or an exception still reports what was gathered.
            var sessionId = CreateSessionId();
            var eventsBatch = new List<PosProxy.Config.Protos.EventLog>();
            var result = false;

            try
            {
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Menu, EventType.Sync, EventSeverity.Information, sessionId: sessionId));

                var config = configurationService.Read();

                if (!integrationFactory.SupportsLocalMenuSync())
                {
                    Log.Logger.Information($"Skipping local menu sync for {config.PosType}; local menu sync is not supported.");
                    // Unsupported POS types return false without exporting; finally still sends
                    // the start event.
                    return false;
                }

                var menuIntegration = integrationFactory.GetMenuIntegration();

                await actionService.GetClient();

                var identity = identityService.Read();

                // Null tokens become empty strings in the proto copy; the host and connector
                // configuration id are copied as they are.
                var proxyIdentity = new PosProxy.Config.Protos.ProxyIdentity
                {
                    EldatecHost = identity.EldatecHost,
                    PosConnectorConfigurationId = identity.PosConnectorConfigurationId,
                    AccessToken = identity.AccessToken ?? string.Empty,
                    RefreshToken = identity.RefreshToken ?? string.Empty
                };
                
                Log.Logger.Information($"Menu Export Started....");
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Menu, EventType.Sync, EventSeverity.Information, sessionId: sessionId, summary: "Menu Export Started"));
                // Steps run in order: menu, then the item86 list, then the server notice, then
                // history. A failure at any step skips the rest and leaves result false.
                await menuIntegration.ExportMenu(config, proxyIdentity);
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Menu, EventType.Sync, EventSeverity.Information, sessionId: sessionId, summary: "Menu Export Completed"));
                Log.Logger.Information("Menu Exported");

                Log.Logger.Information("Item86 Export started...");
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Menu, EventType.Sync, EventSeverity.Information, sessionId: sessionId, summary: "Item86 Export Started"));
                await menuIntegration.ExportItem86List(config, proxyIdentity);
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Menu, EventType.Sync, EventSeverity.Information, sessionId: sessionId, summary: "Item86 Export Completed"));
                Log.Logger.Information("Item86 Exported");

                Log.Logger.Information("Notifying Server started...");
                await actionService.MenuSyncFinished();
                Log.Logger.Information("Notified Server");

                syncHistoryService.WriteMenuSynced();
                notificationService.RaiseSyncHistoryChanged();
                Log.Logger.Information("Menu Sync Finished");
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Menu, EventType.Synced, EventSeverity.Information, sessionId: sessionId));
                result = true;
            }
            catch (Exception ex)
            {
                // The exception is neither rethrown nor logged here; the error event carries it,
                // and the caller sees false.
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Menu, EventType.Sync, EventSeverity.Error, data: ex, sessionId: sessionId));
            }
            finally
            {
                await eventService.SendBatchAsync(eventsBatch);
            }

            return result;
        }

        public async Task SyncLog(bool usePreviousDay = false)
        {
            var sessionId = CreateSessionId();
            var eventsBatch = new List<PosProxy.Config.Protos.EventLog>();

            try
            {
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Logs, EventType.Sync, EventSeverity.Information, sessionId: sessionId));

                var proxyIntegration = integrationFactory.GetProxyIntegration();
                var config = configurationService.Read();
                _ = configurationService.Read().LocationId;

                // yyyyMMdd matches Serilog's daily file suffix, for example
                // "eldatec-desktop-app-20240102.txt".
                DateTime now = usePreviousDay ? clock.Now.AddDays(-1) : clock.Now;
                string cleanDateTime = now.ToString("yyyyMMdd");
                // Each name gets the date inserted before .txt, so a name ending in "-.txt"
                // becomes "-" followed by the eight date digits and ".txt".
                var sourceLogFiles = new[] { "eldatec-windows-service-log-.txt", "eldatec-desktop-app-.txt" };

                foreach (var sourceLogFile in sourceLogFiles)
                {
                    var serilogFile = sourceLogFile.Replace(".txt", cleanDateTime + ".txt");
                    // A null read becomes empty text, which is still exported.
                    var fileContent = localDiskService.ReadSerilogFile("logs/" + serilogFile) ?? string.Empty;
                    var filePath = "logs/" + serilogFile;

                    await proxyIntegration.ExportLogFileAsync(config, filePath, fileContent);
                    // Cleanup, the history write and the notice run once per exported file; an
                    // exception on the first file skips the second.
                    localDiskService.DeleteFilesModifiedAfter90Days();
                    syncHistoryService.WriteLogSynced();
                    notificationService.RaiseSyncHistoryChanged();
                }

                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Logs, EventType.Synced, EventSeverity.Information, sessionId: sessionId));
            }
            catch (Exception ex)
            {
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Logs, EventType.Sync, EventSeverity.Error, data: ex, sessionId: sessionId));

                // Transient network failures only log a warning; others go to Sentry and the error
                // log. Nothing is rethrown.
                if (NetworkErrors.IsTransient(ex))
                {
                    Log.Warning(ex, "Transient network failure during log sync.");
                }
                else
                {
                    SentrySdk.CaptureException(ex);
                    Log.Error($"Log Sync Failed. {ex.Message}", ex);
                }
            }
            finally
            {
                await eventService.SendBatchAsync(eventsBatch);
            }
        }

        public async Task SyncItem86()
        {
            var sessionId = CreateSessionId();
            var eventsBatch = new List<PosProxy.Config.Protos.EventLog>();

            try
            {
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Item86, EventType.Sync, EventSeverity.Information, sessionId: sessionId));

                var config = configurationService.Read();
                
                // Returns without exporting when local menu sync is unsupported; only the start
                // event is sent.
                if (!integrationFactory.SupportsLocalMenuSync())
                {
                    Log.Logger.Information($"Skipping local Item86 sync for {config.PosType}; local menu sync is not supported.");
                    return;
                }

                await actionService.GetClient();

                var identity = identityService.Read();

                var proxyIdentity = new PosProxy.Config.Protos.ProxyIdentity
                {
                    EldatecHost = identity.EldatecHost,
                    PosConnectorConfigurationId = identity.PosConnectorConfigurationId,
                    AccessToken = identity.AccessToken ?? string.Empty,
                    RefreshToken = identity.RefreshToken ?? string.Empty
                };

                var menuIntegration = this.integrationFactory.GetMenuIntegration();

                // The exported ids go to the server through Item86SyncFinished before history is
                // written, so a failure there leaves the history unchanged.
                var items = await menuIntegration.ExportItem86List(config, proxyIdentity);

                var item86List = new Item86List(items);
                await actionService.Item86SyncFinished(items);

                syncHistoryService.WriteItem86Synced(is86SyncEnabled: true);
                notificationService.RaiseSyncHistoryChanged();

                GC.Collect();

                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Item86, EventType.Synced, EventSeverity.Information, sessionId: sessionId));
            }
            catch (Exception ex)
            {
                // Errors are not rethrown, so callers such as the item86 timer cannot tell a
                // failed run from a good one.
                eventsBatch.Add(EventService.CreateEventLog(EventCategory.Item86, EventType.Sync, EventSeverity.Error, data: ex, sessionId: sessionId));

                if (NetworkErrors.IsTransient(ex))
                {
                    Log.Warning(ex, "Transient network failure during Item86 sync.");
                }
                else
                {
                    SentrySdk.CaptureException(ex);
                    Log.Error($"Item86 Sync Failed. {ex.Message}", ex);
                }
            }
            finally
            {
                await eventService.SendBatchAsync(eventsBatch);
            }
        }

        public void Dispose()
        {
            // Stops every timer, the config one included; Stop already unsubscribes, so removing
            // the handler again has no effect.
            Stop(stopConfigTimer: true);
            actionService.UnauthorizedEvent -= HandleUnauthorizedEvent;
        }

        private void HandleUnauthorizedEvent(object sender, UnAuthorizedArgs e)
        {
            // An unauthorized signal stops every sync, config checks included, so nothing runs
            // again until Start is called.
            Stop(stopConfigTimer: true);
        }

        private static string CreateSessionId()
        {
          // A fresh GUID for each sync run ties that run's event logs together.
          return  Guid.NewGuid().ToString();
        }
    }
}
