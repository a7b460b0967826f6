/*
 * Tests how POS events reach GEM. PosEventWorker turns a POS event into a GEM event on the
 * platform queue, and PosEventContextLogger stamps events with the company and location from its
 * context before handing them to a worker. RecordingWorker stands in for the worker so the
 * logger's output can be inspected.
 */
using Eldatec.Platform.Client.Common;
using Pos.Interface.GEM;
using Pos.Interface.GEM.EventDefinition;
using Pos.Interface.Models;
using Pos.Interface.Services.Notification.PosEvent;
using Pos.Sdk.Protos;
using Pos.SdkUtils;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace PosSdkTests;

public class PosEventTests
{
    /// <summary>
    /// Records every Send call and completes at once.
    /// </summary>
    private class RecordingWorker : IPosEventWorker
    {
        public List<(string Company, string Config, PosEvents Event)> Sent { get; } = new();

        public Task Send(string posCompanyID, string posConfigID, PosEvents eventData)
        {
            Sent.Add((posCompanyID, posConfigID, eventData));
            return Task.CompletedTask;
        }
    }

    [Fact]
    public async Task Worker_turns_a_pos_event_into_a_queued_gem_event()
    {
        var queue = new GemEventsQueue();
        // Application and Module on the GEM event come from this EventLogConfig.
        var worker = new PosEventWorker(queue, new EventLogConfig { Application = "pos-sdk", Module = "ncr" });
        var posEvent = new GetMenuFailed(new InvalidOperationException("menu down"), new { Organization = "org" }, JsonNode.Parse("{\"code\":7}"))
        {
            Device = "kiosk-1"
        };

        await worker.Send("company-1", "location-1", posEvent);

        Assert.True(queue.Reader.TryRead(out var gem));
        Assert.Equal(("pos-sdk", "ncr", "company-1", "location-1", "kiosk-1"), (gem.Application, gem.Module, gem.Company, gem.Location, gem.Device));
        // Category and type come from the event; the severity is "error" and the summary is the
        // exception's message.
        Assert.Equal(("Menu", "GetMenuFailed", "error", "menu down"), (gem.Category, gem.Type, gem.Severity, gem.Summary));
        // The Data JSON contains the exception and the event's own data, so the "code" passed in
        // can be read back.
        var data = JsonDocument.Parse(gem.Data).RootElement;
        Assert.Equal("menu down", data.GetProperty("Exception").GetProperty("Message").GetString());
        Assert.Equal(7, data.GetProperty("Data").GetProperty("code").GetInt32());
        Assert.False(string.IsNullOrEmpty(gem.Instant));
    }

    [Fact]
    public async Task Worker_without_the_platform_client_queue_drops_the_event()
    {
        // A worker built without a queue has nowhere to put the event, so Send just completes
        // without throwing.
        await new PosEventWorker().Send("c", "l", new PosEvents.Generic("cat", "type", "data", "summary"));
    }

    [Fact]
    public async Task Context_logger_sends_request_and_response_events_under_its_context()
    {
        var worker = new RecordingWorker();
        // Each event is sent under the context's company and location ids.
        var logger = new PosEventContextLogger(worker, new PosContext { CompanyId = "c1", LocationId = "l1" });

        await logger.Send(new PosEvents.ApiRequest("Order Validate", "https://pos/orders", new { Id = 5 }, "s1", "validate request"));
        await logger.Send(new PosEvents.ApiResponse("Order Validate", null, "ok", "s1", "validate response"));

        Assert.All(worker.Sent, sent => Assert.Equal(("c1", "l1"), (sent.Company, sent.Config)));
        Assert.Equal(["Request", "Response"], worker.Sent.Select(s => s.Event.Type));
        var request = JsonDocument.Parse(worker.Sent[0].Event.Data).RootElement;
        Assert.Equal("https://pos/orders", request.GetProperty("Url").GetString());
        Assert.Equal(5, request.GetProperty("Request").GetProperty("Id").GetInt32());
        // The session id and summary pass through unchanged.
        Assert.Equal(("s1", "validate response"), (worker.Sent[1].Event.SessionId, worker.Sent[1].Event.Summary));
    }

    [Fact]
    public async Task Context_logger_drops_events_without_company_or_location()
    {
        var worker = new RecordingWorker();

        // A context missing its location id, or a null context, causes nothing to be sent.
        await new PosEventContextLogger(worker, new PosContext { CompanyId = "c1" }).Send(new PosEvents.Generic("cat", "type", "data", "summary"));
        await new PosEventContextLogger(worker, null).Send(new PosEvents.Generic("cat", "type", "data", "summary"));

        Assert.Empty(worker.Sent);
    }
}
