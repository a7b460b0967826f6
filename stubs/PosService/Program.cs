// Stand-in for the POS service HTTP APIs that 023 Pos.Sdk (IPosServiceWebhookApiClient) and the 008 clients
// call. Webhook API: order webhook records are kept in memory as they are sent (pos-webhook-info/{id}/update)
// and found again by their webhook order id. Every request must carry the configured FunctionKey in
// x-functions-key, as the function apps require. Run:
//   dotnet run --project stubs/PosService -- --urls http://127.0.0.1:5099
using System.Collections.Concurrent;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();
var orderRecords = new ConcurrentDictionary<string, JsonObject>();

app.Use(async (context, next) =>
{
    if (context.Request.Headers["x-functions-key"] != app.Configuration["FunctionKey"])
    {
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }
    await next();
});

// Webhook API: an order's webhook record (its status attributes), as the order path polls it.
app.MapPost("/api/pos-webhook-info/{id}/update", (string id, UpdateOrderWebhookRecord body) =>
{
    if (string.IsNullOrEmpty(body.WebhookOrderId)) return Results.BadRequest();
    var record = orderRecords.GetOrAdd(body.WebhookOrderId, _ => new JsonObject { ["attributes"] = new JsonObject() });
    lock (record)
    {
        record["webhookOrderId"] = body.WebhookOrderId;
        record["posConnectorConfigurationId"] = id;
        record["posTypeId"] = body.PosTypeId;
        foreach (var (key, value) in body.Attributes ?? []) record["attributes"]![key] = value;
    }
    return Results.Ok();
});
app.MapPost("/api/pos-webhook-order-record/search", (OrderRecordSearch body) =>
{
    if (string.IsNullOrEmpty(body.webhookOrderId)) return Results.BadRequest();
    if (!orderRecords.TryGetValue(body.webhookOrderId, out var record)) return Results.NoContent();
    lock (record)
        return string.IsNullOrEmpty(body.posConnectorConfigurationId) || body.posConnectorConfigurationId == (string?)record["posConnectorConfigurationId"]
            ? Results.Text(record.ToJsonString(), "application/json") : Results.NoContent();
});

app.Run();

record UpdateOrderWebhookRecord(string? WebhookOrderId, string? ReferenceId, string? PosTypeId, Dictionary<string, string>? Attributes);
record OrderRecordSearch(string? webhookOrderId, string? posConnectorConfigurationId, string? posTypeId);
