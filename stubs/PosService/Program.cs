// Stand-in for the POS service HTTP APIs that Pos.Sdk (IPosServiceWebhookApiClient) and the EldatecPos clients
// (IPosServiceConfigClient, IPosServiceOrdersClient, IPosServiceSnapshotsClient) call, all under /api/.
// Webhook API: order webhook records are kept in memory as they are sent (pos-webhook-info/{id}/update) and
// found again by their webhook order id; configurations are searched by POS name (integration definition id)
// and their posMerchantId config field; webhooks-unique/create answers 201 for a new deduplication key and
// 409 after; webhook infos and event logs are logged; menu-snapshot and menu-discount-snapshot answer the
// configuration's latest Menu and Discounts artifacts. Config API: connector configurations are kept in memory,
// those of data.json and those created under issued ids, for the integration definitions in data.json; update
// replaces one whole (webhookNextSyncTime with it), update-pos-credentials its credentials; menu-mapping comes
// from data.json. Orders API: orders are kept under issued ids and priced from the definition's items and tax
// rate in data.json. Snapshot API: a snapshot request stores a group with one artifact per requested type, taken
// from the definition's snapshot content in data.json; a configuration's "snapshot" in data.json is a group
// taken before start; filtered-menu-raw is the live menu (the definition's items), create-success stores a group
// holding it and stored-filtered-menu-raw answers the latest one stored (404 before any). Every request must
// carry the configured FunctionKey in x-functions-key, as the function apps require. Run:
//   dotnet run --project stubs/PosService -- --urls http://127.0.0.1:5099 [--DataFile data.json]
using System.Collections.Concurrent;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client.Models;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;
var orderRecords = new ConcurrentDictionary<string, JsonObject>();
var configurations = new ConcurrentDictionary<string, PosConnectorConfigurationDto>();
var orders = new ConcurrentDictionary<string, Order>();
var snapshotGroups = new ConcurrentQueue<SnapshotGroupFullDto>();
var webhookEvents = new ConcurrentDictionary<string, PosWebhookEventDto>();
var checkNumber = 1000;
const string FilteredMenu = "FilteredMenu";

app.Use(async (context, next) =>
{
    if (context.Request.Headers["x-functions-key"] != app.Configuration["FunctionKey"])
    {
        context.Response.StatusCode = StatusCodes.Status401Unauthorized;
        return;
    }
    try { await next(); }
    catch (ArgumentException e) { await Results.Problem(e.Message, statusCode: StatusCodes.Status400BadRequest).ExecuteAsync(context); }
});

// Webhook API: an order's webhook record (its status attributes, its configuration's location), as the order path polls it.
app.MapPost("/api/pos-webhook-info/{id}/update", (string id, UpdateOrderWebhookRecord body) =>
{
    if (string.IsNullOrEmpty(body.WebhookOrderId)) return Results.BadRequest();
    var record = orderRecords.GetOrAdd(body.WebhookOrderId, _ => new JsonObject { ["attributes"] = new JsonObject() });
    lock (record)
    {
        record["webhookOrderId"] = body.WebhookOrderId;
        record["posConnectorConfigurationId"] = id;
        record["locationId"] = configurations.TryGetValue(id, out var configuration) ? configuration.LocationId?.ToString() : null;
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

// Webhook API for Pos.Sdk's webhook service: configuration search, webhook infos, unique webhook events, event logs,
// and the latest menu and discount snapshots.
app.MapPost("/api/pos-connector-configuration/search", (ConfigurationSearch body) => new JsonObject(configurations.Values
    .Where(c => c.IntegrationDefinitionId == body.posName && c.ConfigFields.GetValueOrDefault("posMerchantId")?.ToString() == body.posMerchantId)
    .Select(c => KeyValuePair.Create(c.Id, (JsonNode?)IntegrationConfig(c)))));
app.MapPost("/api/pos-webhook-info/{id}/create", (string id, PosWebhookInfoDto body) =>
{
    app.Logger.LogInformation("Webhook info for {Id}: {EventType} {MenuItemId} at {CreatedOn:O}", id, body.EventType, body.MenuItemId, body.CreatedOn);
    return Results.Ok();
});
app.MapPost("/api/webhooks-unique/create", (PosWebhookEventDto body) =>
    webhookEvents.TryAdd(body.DeduplicationKey, body) ? Results.Created() : Results.Conflict());
app.MapPost("/api/event-logs", (EventLogRequest body) =>
{
    foreach (var e in body.Events)
        app.Logger.LogInformation("Event log {Category}/{Type} ({Severity}) for location {LocationId}: {Summary}", e.Category, e.Type, e.Severity, body.LocationId, e.Summary);
    return Results.Ok();
});
app.MapGet("/api/pos-connector-configuration/{pccId}/menu-snapshot", (string pccId) =>
    LatestArtifact(pccId, nameof(PosSnapshotType.Menu)) is { } artifact ? Results.Text(artifact.Snapshot, "application/json") : Results.NotFound());
app.MapGet("/api/pos-connector-configuration/{pccId}/menu-discount-snapshot", (string pccId) =>
    LatestArtifact(pccId, nameof(PosSnapshotType.Discounts)) is { } artifact ? Results.Text(artifact.Snapshot, "application/json") : Results.NotFound());

// Config API: connector configurations of the integration definitions in data.json.
JsonNode Definition(string id) => data["integrationDefinitions"]?[id] ?? throw new ArgumentException($"Unknown integration definition '{id}'.");
app.MapPost("/api/pos-connector-configuration/create", (PosConnectorConfigurationCreateDto body) =>
{
    Definition(body.IntegrationDefinitionId);
    var configuration = new PosConnectorConfigurationDto
    {
        Id = Guid.NewGuid().ToString(), IntegrationDefinitionId = body.IntegrationDefinitionId, ConfigurationName = body.ConfigurationName,
        CompanyId = body.CompanyId, LocationId = body.LocationId, ConfigFields = body.ConfigFields
    };
    return Results.Ok(configurations[configuration.Id] = configuration);
});
app.MapGet("/api/pos-connector-configuration/{id}/get", (string id) =>
    configurations.TryGetValue(id, out var configuration) ? Results.Ok(configuration) : Results.NotFound());
app.MapGet("/api/pos-connector-configuration/list", (string? integrationDefinitionId) =>
    configurations.Values.Where(c => integrationDefinitionId is null || c.IntegrationDefinitionId == integrationDefinitionId).OrderBy(c => c.ConfigurationName));

app.MapPut("/api/pos-connector-configuration/update", (PosConnectorConfigurationDto body) =>
    configurations.ContainsKey(body.Id) ? Results.Ok(configurations[body.Id] = body) : Results.NotFound());
app.MapPut("/api/pos-connector-configuration/update-pos-credentials", (PosAcquiredCredentialsInputDto body) =>
{
    if (!configurations.TryGetValue(body.Id, out var configuration)) return Results.NotFound();
    configuration.PosCredentials = body.PosCredentials;
    return Results.Ok();
});
app.MapGet("/api/pos-connector-configuration/{pccId}/menu-mapping", (string pccId) => !configurations.ContainsKey(pccId) ? Results.NotFound()
    : Results.Ok(ConfigurationData(pccId)?["menuMapping"] is { } mapping ? new GetMenuMappingResponse { Success = true, Message = $"Menu mapping of configuration {pccId}.", MenuMapping = mapping }
        : new GetMenuMappingResponse { Message = $"No menu mapping for configuration {pccId}." }));
// The configurations in data.json are there from the start, with a snapshot group if one was taken.
JsonNode? ConfigurationData(string id) => data["configurations"]?.AsArray().FirstOrDefault(c => (string?)c!["id"] == id);
JsonNode? Token(PosAcquiredTokenDto? token) => token?.TokenValue is null ? null : new JsonObject
    { ["tokenValue"] = token.TokenValue, ["expirationTime"] = new JsonObject { ["seconds"] = new DateTimeOffset(token.ExpirationTime).ToUnixTimeSeconds() } };
// A configuration as the PosIntegrationConfig message (protobuf strings take no null).
JsonObject IntegrationConfig(PosConnectorConfigurationDto c) => new()
{
    ["posTypeName"] = c.IntegrationDefinitionId,
    ["posContext"] = new JsonObject { ["companyId"] = c.CompanyId?.ToString() ?? "", ["locationId"] = c.LocationId?.ToString() ?? "",
        ["posConnectorConfigurationId"] = c.Id, ["posConnectorConfigurationName"] = c.ConfigurationName, ["blobSasTokenUri"] = c.ProxyConfig?.BlobSasTokenUri ?? "" },
    ["options"] = new JsonObject(c.ConfigFields.Select(f => KeyValuePair.Create(f.Key, (JsonNode?)(f.Value?.ToString() ?? "")))),
    ["posCredentials"] = c.PosCredentials is { } credentials ? new JsonObject { ["accessToken"] = Token(credentials.PosAccessToken),
        ["refreshToken"] = Token(credentials.PosRefreshToken), ["posCredentialMetadata"] = credentials.PosCredentialMetadata ?? "" } : null
};
foreach (var node in data["configurations"]?.AsArray() ?? [])
{
    var configuration = configurations[(string)node!["id"]!] = node.Deserialize<PosConnectorConfigurationDto>(JsonSerializerOptions.Web)!;
    if (node["snapshot"] is JsonObject snapshot) Snapshot(configuration.Id, snapshot);
}

// Orders API: InitiateOrder issues the id, CreateOrder prices the cart, SubmitOrder places it (once) when paid.
(JsonNode Definition, int TaxPercent) Pricing(string pccId)
{
    var definition = Definition(configurations[pccId].IntegrationDefinitionId);
    return (definition, (int)definition["taxPercent"]!);
}
(string Name, int Price) Item(JsonNode definition, string? id) => definition["items"]?[id ?? ""] is JsonObject item
    ? ((string)item["name"]!, (int)item["price"]!) : throw new ArgumentException($"Item '{id}' is not on the menu.");
ValidatedCartModifierDto Modifier(JsonNode definition, OptionChoiceDto choice)
{
    var (name, price) = Item(definition, choice.ItemId);
    var nested = choice.NestedChoices.Select(c => Modifier(definition, c)).ToList();
    return new() { ModifierId = choice.ItemId, ModifierName = name, Quantity = choice.Quantity, UnitPrice = price,
        LineTotal = (price + nested.Sum(m => m.LineTotal)) * choice.Quantity, Modifiers = nested };
}
List<ValidatedCartItemDto> Price(JsonNode definition, PosOrderDto? order) => (order?.Items ?? []).Select((product, index) =>
{
    var (name, price) = Item(definition, product.ItemId);
    var modifiers = product.OptionChoices.Select(c => Modifier(definition, c)).ToList();
    return new ValidatedCartItemDto { ItemId = product.ItemId, CartItemId = product.CartItemId ?? $"{index + 1}", ItemName = name, Quantity = product.Quantity,
        UnitPrice = price, LineTotal = (price + modifiers.Sum(m => m.LineTotal)) * product.Quantity, Modifiers = modifiers };
}).ToList();
Order? Find(string pccId, string? orderId) => orders.TryGetValue(orderId ?? "", out var order) && order.PccId == pccId ? order : null;

app.MapPost("/api/integration/{pccId}/InitiateOrder", (string pccId, InitiateOrderRequestBody body) =>
{
    if (!configurations.ContainsKey(pccId)) return Results.NotFound();
    var id = Guid.NewGuid().ToString();
    orders[id] = new Order(pccId, body.SessionId);
    return Results.Ok(new InitiateOrderReplyDto { OrderId = id });
});
app.MapPost("/api/integration/{pccId}/CreateOrder", (string pccId, CreateOrderRequestBody body) =>
{
    if (Find(pccId, body.OrderId) is not { } order) return Results.NotFound();
    var (definition, taxPercent) = Pricing(pccId);
    var items = Price(definition, body.Order);
    var subtotal = items.Sum(i => i.LineTotal!.Value);
    var tax = (subtotal * taxPercent + 50) / 100;
    var tip = body.Tip?.Amount ?? 0;
    order.Total = subtotal + tax + tip + (body.CharityAmount ?? 0);
    return Results.Ok(new CreateOrderReplyDto { OrderId = body.OrderId, CartItems = items, Totals = new()
    {
        Subtotal = subtotal, Tax = tax, Taxes = [new() { TaxId = "tax", Label = $"Sales tax {taxPercent}%", Amount = tax }],
        Tip = tip, CharityAmount = body.CharityAmount ?? 0, Total = order.Total.Value
    } });
});
app.MapPost("/api/integration/{pccId}/SubmitOrder", (string pccId, SubmitOrderRequestBody body) =>
{
    if (Find(pccId, body.OrderId) is not { } order) return Results.NotFound();
    var paid = body.Payments?.Sum(p => p.TotalPaid ?? 0) ?? 0;
    lock (order)
    {
        if (order.Total is not { } total) return Results.Problem($"Order {body.OrderId} has not been created.", statusCode: StatusCodes.Status409Conflict);
        if (order.Token is not null) return Results.Problem($"Order {body.OrderId} was already submitted as {order.Token}.", statusCode: StatusCodes.Status409Conflict);
        if (paid < total) return Results.Problem($"Payments of {paid} do not cover the order total of {total}.", statusCode: StatusCodes.Status400BadRequest);
        order.Token = Interlocked.Increment(ref checkNumber).ToString();
    }
    var (definition, taxPercent) = Pricing(pccId);
    return Results.Ok(new SubmitOrderReplyDto
    {
        OrderId = body.OrderId, PosOrderToken = order.Token,
        Eta = new() { EstimatedEta = DateTime.UtcNow.AddMinutes((int)definition["prepMinutes"]!).ToString("O") },
        LineItems = Price(definition, body.Order).Select((item, index) => new OrderItemsLineItemDto
        {
            LineItemId = $"{order.Token}-{index + 1}", ItemId = item.ItemId!, ItemName = item.ItemName!,
            Taxes = [new() { TaxId = "tax", Label = $"Sales tax {taxPercent}%", Amount = (item.LineTotal!.Value * taxPercent + 50) / 100 }]
        }).ToList()
    });
});

// Snapshot API: groups taken at request time from the definition's snapshot content in data.json.
app.MapPost("/api/pos-connector-configuration/{pccId}/snapshots/create-request", (string pccId, CreateSnapshotDto body) =>
{
    if (!configurations.TryGetValue(pccId, out var configuration)) return Results.NotFound();
    var content = Definition(configuration.IntegrationDefinitionId)["snapshots"]!.AsObject();
    var types = body.SnapshotTypes ?? content.Select(p => Enum.Parse<PosSnapshotType>(p.Key)).ToList();
    var group = new SnapshotGroupFullDto { Id = Guid.NewGuid().ToString(), PosConnectorConfigurationId = pccId, SnapshotTypes = types, CreatedOn = DateTime.UtcNow };
    group.Snapshots = types.Where(t => content.ContainsKey(t.ToString())).Select(t => new SnapshotArtifactDto
        { Id = Guid.NewGuid().ToString(), BlobPath = $"{group.Id}/{t}.json", Snapshot = content[t.ToString()]!.ToJsonString() }).ToList();
    group.Status = group.Snapshots.Count == types.Count ? SnapshotStatus.Success : SnapshotStatus.Failed;
    snapshotGroups.Enqueue(group);
    return Results.Ok(group);
});
// A success group stores the live filtered menu (the definition's items), which stored-filtered-menu-raw then answers.
app.MapGet("/api/pos-connector-configuration/{pccId}/snapshots/filtered-menu-raw", (string pccId) => configurations.TryGetValue(pccId, out var configuration)
    ? Results.Ok(RawFile($"{pccId}/filtered-menu-raw.json", LiveMenu(configuration).ToJsonString())) : Results.NotFound());
app.MapGet("/api/pos-connector-configuration/{pccId}/snapshots/stored-filtered-menu-raw", (string pccId) =>
    LatestArtifact(pccId, FilteredMenu) is { } artifact ? Results.Ok(RawFile(artifact.BlobPath, artifact.Snapshot!)) : Results.NotFound());
app.MapPost("/api/pos-connector-configuration/{pccId}/snapshots/create-success", (string pccId, SuccessSnapshot body) =>
{
    if (!configurations.TryGetValue(pccId, out var configuration)) return Results.NotFound();
    var group = Snapshot(pccId, [KeyValuePair.Create(FilteredMenu, LiveMenu(configuration))]);
    group.SnapshotTypes = body.SnapshotTypes ?? group.SnapshotTypes;
    app.Logger.LogInformation("Success snapshot group {GroupId} for {Id}: {Message}", group.Id, pccId, body.Message);
    return Results.Ok(group);
});
JsonNode LiveMenu(PosConnectorConfigurationDto configuration) => Definition(configuration.IntegrationDefinitionId)["items"]!;
JsonObject RawFile(string fileName, string content) => new() { ["fileName"] = fileName, ["data"] = Convert.ToBase64String(Encoding.UTF8.GetBytes(content)) };
SnapshotArtifactDto? LatestArtifact(string pccId, string name) => snapshotGroups.Where(g => g.PosConnectorConfigurationId == pccId)
    .SelectMany(g => g.Snapshots).LastOrDefault(s => s.BlobPath.EndsWith($"/{name}.json"));
SnapshotGroupFullDto Snapshot(string pccId, IEnumerable<KeyValuePair<string, JsonNode?>> content)
{
    var group = new SnapshotGroupFullDto { Id = Guid.NewGuid().ToString(), PosConnectorConfigurationId = pccId, Status = SnapshotStatus.Success, CreatedOn = DateTime.UtcNow,
        SnapshotTypes = content.Select(p => Enum.TryParse<PosSnapshotType>(p.Key, out var type) ? type : (PosSnapshotType?)null).OfType<PosSnapshotType>().ToList() };
    group.Snapshots = content.Select(p => new SnapshotArtifactDto { Id = Guid.NewGuid().ToString(), BlobPath = $"{group.Id}/{p.Key}.json", Snapshot = p.Value!.ToJsonString() }).ToList();
    snapshotGroups.Enqueue(group);
    return group;
}
app.MapGet("/api/pos-connector-configuration/{pccId}/snapshots/latest", (string pccId) =>
    snapshotGroups.LastOrDefault(g => g.PosConnectorConfigurationId == pccId) is { } group ? Results.Ok(group) : Results.NotFound());
app.MapGet("/api/pos-connector-configuration/{pccId}/latest-channels", (string pccId) =>
    snapshotGroups.Where(g => g.PosConnectorConfigurationId == pccId).SelectMany(g => g.Snapshots)
        .LastOrDefault(s => s.BlobPath.EndsWith($"/{PosSnapshotType.Channels}.json")) is { } artifact ? Results.Ok(artifact) : Results.NotFound());

app.Run();

record UpdateOrderWebhookRecord(string? WebhookOrderId, string? ReferenceId, string? PosTypeId, Dictionary<string, string>? Attributes);
record ConfigurationSearch(string? posName, string? posMerchantId);
record SuccessSnapshot(List<PosSnapshotType>? SnapshotTypes, string? Message);
record OrderRecordSearch(string? webhookOrderId, string? posConnectorConfigurationId, string? posTypeId);
record Order(string PccId, string? SessionId)
{
    public int? Total { get; set; }
    public string? Token { get; set; }
}
