/*
 * Listens for server push events through Pusher on a channel named by the configured location id,
 * and routes three event names to the callbacks given by the caller. SubscribeAsync reads the
 * configuration, drops the old subscription, builds a new client, subscribes, binds the handlers
 * and then connects. Each handler reports its own exceptions to Sentry and logs them rather than
 * letting them escape, so one failed job does not affect later events. Setup failures are caught
 * by the outer handler, reported and logged, and the method returns normally. With no
 * configuration it returns before touching the current subscription.
 */
using Grpc.Core;
using IntegrationProxy.Core;
using IntegrationProxy.Core.Services;
using Pos.Interface;
using PusherClient;
using Sentry;
using Serilog;
using System.Text.Json;
using Microsoft.Extensions.Logging;
using Eldatec.Pos.Agent.Client;
using PosProxy.Config.Protos;

namespace IntegrationProxy.Core.Services;
public class PusherService : IPusherService
{
    private readonly IConfigurationService configurationService;
    private Pusher pusher;

    public PusherService(IConfigurationService configurationService)
    {
        this.configurationService = configurationService;
    }

    public async Task SubscribeAsync(Func<Task> syncMenuMessageReceived, Func<Task> syncLogMessageReceived, Func<Task> configChangedMessageReceived = null)
    {
        try
        {
            var configuration = this.configurationService.Read();
            if (configuration == null)
            {
                return;
            }

            // If ProxySyncConfig is absent, both values are null and are passed on unchanged; any
            // exception this causes is handled by the outer catch.
            var pusherAppKey = configuration.ProxySyncConfig?.PusherAppKey;
            var pusherCluster = configuration.ProxySyncConfig?.PusherCluster;
            var locationId = configuration.LocationId;
            var eventMenuSyncName = "agentSync";
            var eventLogSyncName = "agentLogs";
            var eventConfigChangedName = "agentConfigChanged";

            // Each call creates a new Pusher instance and replaces the field, so ConnectAsync and
            // Unsubscribe act only on the latest one; the previous one is unsubscribed first so its
            // events don't run the jobs a second time.
            await this.Unsubscribe();
            this.pusher = new Pusher(pusherAppKey, new PusherOptions() { Cluster = pusherCluster });
            // This handler is attached to the client as a whole, so it logs errors from every
            // channel and event, not only agentSync.
            this.pusher.Error += (sender, error) =>
            {
                Log.Logger.Error(error, "Failed to process agentSync channel.");
            };

            // When pusher.SubscribeAsync is called, if pusher is not already connected,
            // it will wait until connection is established and then subscribe
            var channel = await this.pusher.SubscribeAsync(locationId);

            // Each handler reports RpcException separately so the gRPC status detail appears in
            // the log message.
            channel.Bind(eventMenuSyncName, async (eventData) =>
            {
                Log.Logger.Information("Pusher notification received for agentSync");
                try
                {
                    await syncMenuMessageReceived();
                }
                catch (RpcException rpcEx)
                {
                    SentrySdk.CaptureException(rpcEx);
                    Log.Logger.Error("Error processing Pusher notification: " + rpcEx.Status.Detail, rpcEx);
                }
                catch (Exception ex)
                {
                    SentrySdk.CaptureException(ex);
                    Log.Logger.Error("Error processing Pusher notification.", ex);
                }
            });

            channel.Bind(eventLogSyncName, async (eventData) =>
            {
                Log.Logger.Information("Pusher notification received for agentLogs");
                try
                {
                    await syncLogMessageReceived();
                }
                catch (RpcException rpcEx)
                {
                    SentrySdk.CaptureException(rpcEx);
                    Log.Logger.Error("Error processing agentLogs notification: " + rpcEx.Status.Detail, rpcEx);
                }
                catch (Exception ex)
                {
                    SentrySdk.CaptureException(ex);
                    Log.Logger.Error("Error processing agentLogs notification.", ex);
                }
            });

            // The configuration-change event is bound only when a callback was supplied; otherwise
            // that event is ignored on this channel.
            if (configChangedMessageReceived != null)
            {
                channel.Bind(eventConfigChangedName, async (eventData) =>
                {
                    Log.Logger.Information("Pusher notification received for agentConfigChanged - fetching config and updating file.");
                    try
                    {
                        // Unlike the other two handlers, every exception here, RpcException
                        // included, goes through the single general catch.
                        await configChangedMessageReceived();
                    }
                    catch (Exception ex)
                    {
                        SentrySdk.CaptureException(ex);
                        Log.Logger.Error(ex, "Error processing agentConfigChanged notification.");
                    }
                });
            }
            // The handlers are bound before connecting, so events that arrive as soon as the
            // connection opens are already routed.
            await this.ConnectAsync();
            Log.Logger.Information("Subscribed to pusher notifications");
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
            Log.Logger.Error(ex, "Error subscribing to pusher notifications.");
        }
    }

    /// <summary>
    /// Does nothing when no client exists yet or the client is already Connected. A connection
    /// error is reported and logged but not thrown, so callers cannot tell success from failure by
    /// the result.
    /// </summary>
    public async Task ConnectAsync()
    {
        if (pusher != null)
        {
            if (pusher.State != ConnectionState.Connected)
            {
                Serilog.Log.Logger.Information($"Connecting to Pusher, current state = {pusher.State}");
                try
                {
                    await pusher.ConnectAsync();
                }
                catch (Exception ex)
                {
                    SentrySdk.CaptureException(ex);
                    Serilog.Log.Logger.Error(ex, "Error connecting to pusher.");
                }
            }
        }
    }

    /// <summary>
    /// Only the channel subscriptions are removed; the client and its connection stay in the field.
    /// Errors are not caught here, so inside SubscribeAsync a failure skips creating the new
    /// client.
    /// </summary>
    public async Task Unsubscribe()
    {
        if (pusher != null)
        {
            await this.pusher.UnsubscribeAllAsync();
            Log.Logger.Information("Unsubscribed to pusher notifications");
        }
    }
}
