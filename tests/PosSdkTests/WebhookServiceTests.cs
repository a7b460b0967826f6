/*
 * Runs the webhook service client from Pos.Sdk against the PosService stub, which is hosted in
 * memory, and checks two things: the HTTP calls it makes and the messages it queues. Both the
 * config client and the webhook API client send through a Recorder into the test server, so one
 * `sent` log holds every request from either client in the order it completed. Each test builds
 * its own instance through the constructor, so `sent`, `queue` and the hosted server start fresh
 * for every test. Dispose shuts the server down afterwards.
 */
using System.Collections.Concurrent;
using System.Text.Json;
using Eldatec.Pos.Service.Client;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging.Abstractions;
using Pos.Interface.Models;
using Pos.Sdk;
using Pos.Sdk.Protos;
using ServiceBus;

namespace PosSdkTests;

/// <summary>
/// Pos.Sdk's webhook service as a caller builds it (its HTTP client, the EldatecPos config client and a Service Bus
/// sender) against stubs/PosService in-process (its data.json), queueing to the Service Bus stand-in.
/// </summary>
public sealed class WebhookServiceTests : IDisposable
{
    /// <summary>
    /// The FunctionKey setting has the same value that both clients pass in the constructor.
    /// </summary>
    readonly WebApplicationFactory<Program> posService = new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.UseSetting("FunctionKey", "local-function-key"));
    readonly ConcurrentQueue<string> sent = new();
    readonly RecordingServiceBusSender queue = new();
    readonly PosServiceConfigClient config;
    readonly ServiceBusPosWebhookServiceClient webhooks;

    public WebhookServiceTests()
    {
        var api = new Uri(posService.Server.BaseAddress, "api/");
        // Each call builds a new HttpClient whose Recorder feeds the test server's in-memory
        // handler, so no real network is used and both clients write to the same `sent` log.
        HttpClient Client() => new(new Recorder(sent) { InnerHandler = posService.Server.CreateHandler() });
        config = new PosServiceConfigClient(api, Client(), "local-function-key");
        // The webhook API client is given the same `api/` base URI for all three of its URI
        // arguments.
        webhooks = new ServiceBusPosWebhookServiceClient(NullLogger<ServiceBusPosWebhookServiceClient>.Instance,
            new PosServiceWebhookApiClient(api.AbsoluteUri, api.AbsoluteUri, api.AbsoluteUri, Client(), "local-function-key"),
            queue, config, new MemoryCache(new MemoryCacheOptions()));
    }

    /// <summary>Keeps "METHOD path status" of each request the clients send.</summary>
    sealed class Recorder(ConcurrentQueue<string> sent) : DelegatingHandler
    {
        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            // The request is logged only after the response arrives, so the entry can include the
            // status code. A send that throws leaves no entry.
            var response = await base.SendAsync(request, cancellationToken);
            sent.Enqueue($"{request.Method} {request.RequestUri!.AbsolutePath} {(int)response.StatusCode}");
            return response;
        }
    }

    /// <summary>
    /// Counts only exact matches on the whole "METHOD path status" string. For example, a call that
    /// returned 404 does not count toward "... 200".
    /// </summary>
    int Sent(string request) => sent.Count(r => r == request);

    [Fact]
    public async Task Menu_webhook_matching_the_stored_snapshot_creates_a_success_group_and_queues_nothing()
    {
        await webhooks.MenuChangedAsync(new ChangedRequest { PosConnectorConfigurationId = "pcc-snapshot-taken" });

        Assert.Equal(1, Sent("POST /api/pos-connector-configuration/pcc-snapshot-taken/snapshots/create-success 200"));
        Assert.Empty(queue.Messages);
    }

    [Theory]
    [InlineData("pcc-menu-changed")]
    [InlineData("pcc-no-snapshot")]
    public async Task Menu_webhook_with_a_differing_or_missing_stored_menu_queues_a_menu_updated_event(string id)
    {
        await webhooks.MenuChangedAsync(new ChangedRequest { PosConnectorConfigurationId = id });

        // Assert.Single fails if no message or more than one message was queued, and returns the
        // message when there is exactly one.
        var message = Assert.Single(queue.Messages);
        Assert.Equal(id, JsonSerializer.Deserialize<InternalPosServicePosMenuUpdatedEvent>(message.Body.ToString())!.PosConnectorConfigurationId);
        Assert.DoesNotContain(sent, r => r.Contains("create-success"));
    }

    [Fact]
    public async Task Menu_webhooks_with_a_sync_timer_record_each_webhook_and_set_the_next_sync_time_once()
    {
        var request = new ChangedRequest { PosConnectorConfigurationId = "pcc-menu-sync-timer" };
        // Taken before the first call, so it gives the lower bound for the next sync time that
        // call sets.
        var before = DateTime.UtcNow;
        await webhooks.MenuChangedAsync(request);
        // Read between the two webhooks, so the check below can show that the second webhook
        // leaves the value unchanged.
        var next = (await config.GetPosConnectorConfigurationAsync("pcc-menu-sync-timer"))!.WebhookNextSyncTime!.Value;
        await webhooks.MenuChangedAsync(request);

        // The next sync time must lie 15 minutes after some moment inside the first call. For
        // example, a call running from 10:00:00 to 10:00:02 must produce a value between 10:15:00
        // and 10:15:02.
        Assert.InRange(next, before.AddMinutes(15), DateTime.UtcNow.AddMinutes(15));
        Assert.Equal(next, (await config.GetPosConnectorConfigurationAsync("pcc-menu-sync-timer"))!.WebhookNextSyncTime);
        Assert.Equal(2, Sent("POST /api/pos-webhook-info/pcc-menu-sync-timer/create 200"));
        // A single PUT shows that the configuration was updated only once, even though both
        // webhooks were recorded.
        Assert.Equal(1, Sent("PUT /api/pos-connector-configuration/update 200"));
        Assert.Empty(queue.Messages);
    }

    [Fact]
    public async Task Order_status_change_sent_twice_with_one_deduplication_key_is_queued_once()
    {
        var request = new OrderStatusChangeRequest { PosConnectorConfigurationId = "pcc-no-snapshot", LocationId = "loc-2", OrderId = "order-7", OrderStatus = "Ready", DeduplicationKey = "order-7-ready" };
        await webhooks.OrderStatusChanged(request);
        await webhooks.OrderStatusChanged(request);

        var message = JsonSerializer.Deserialize<InternalPosServicePosOrderStatusChangedEvent>(Assert.Single(queue.Messages).Body.ToString())!;
        Assert.Equal(("order-7", "Ready"), (message.OrderId, message.OrderStatus));
        // The comparison checks order as well as contents: a 201 for the first unique create, then
        // a 409 for the repeated key. No other request was sent.
        Assert.Equal(["POST /api/webhooks-unique/create 201", "POST /api/webhooks-unique/create 409"], sent);
    }

    public void Dispose() => posService.Dispose();
}
