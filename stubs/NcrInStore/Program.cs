// Stand-in for the NCR in-store (Aloha) API that the NCR in-store connector (PosNCRInStoreCore) calls:
//   POST /handlers/{handlerId}/token -> {token, expiration (ms since the Unix epoch), principal}
//   POST /orders                     -> the NCRInStoreOrderRequest it was sent, priced
// Every call must carry the nep-organization and nep-enterprise-unit headers of the settings and an
// "authorization: AccessKey {SharedKey}:{sig}" header, where sig is Base64 HMAC-SHA512 keyed with
// SecretKey + the date header as "yyyy-MM-ddTHH:mm:ss" + ".000Z" over "METHOD\nPathAndQuery\napplication/json\n{organization}";
// otherwise it answers 403. Orders are priced from the data file: each line at its menu item's price (an
// unknown item sets ErrorDescription), promotions at the amount the request gives or, when that is 0, by the
// data file's rule for their ReferenceId (amount off, percent off, or a set price for the lines of their
// group), a fee per fulfillment type, one tax rate on the discounted total; Totals[Net] is the amount due.
// "ReadyForValidation" opens a check and returns its alohaCheckId; "OrderPlaced" places the check it names
// (or a new one). Checks are kept in memory. Run:
//   dotnet run --project stubs/NcrInStore -- --urls http://127.0.0.1:5093 [--DataFile data.json]
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();
var settings = app.Configuration;
var data = JsonNode.Parse(File.ReadAllText(settings["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;
var checks = new Dictionary<string, JsonObject>();
var nextCheckId = (long)data["firstCheckId"]!;

app.Use(async (context, next) =>
{
    var request = context.Request;
    var authorization = request.Headers.Authorization.ToString();
    var organization = request.Headers["nep-organization"].ToString();
    string? failure = null;
    if (organization != settings["Organization"] || request.Headers["nep-enterprise-unit"] != settings["EnterpriseUnit"])
        failure = "Unknown organization or enterprise unit";
    else if (!DateTime.TryParseExact(request.Headers["date"], "r", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var date))
        failure = "Missing or malformed date header";
    else
    {
        var signed = request.Method + "\n" + request.PathBase + request.Path + request.QueryString + "\napplication/json\n" + organization;
        using var hmac = new HMACSHA512(Encoding.UTF8.GetBytes(settings["SecretKey"] + date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + ".000Z"));
        var expected = $"AccessKey {settings["SharedKey"]}:{Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(signed)))}";
        if (authorization != expected) failure = "Invalid AccessKey signature";
    }
    if (failure != null)
        await Results.Json(new { message = failure }, statusCode: 403).ExecuteAsync(context);
    else
        await next(context);
});

app.MapPost("/handlers/{handlerId}/token", (string handlerId) => handlerId != settings["HandlerId"]
    ? Results.Json(new { message = $"Unknown handler {handlerId}" }, statusCode: 404)
    : Results.Json(new
    {
        token = Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)),
        expiration = DateTimeOffset.UtcNow.AddMinutes(settings.GetValue("TokenLifetimeMinutes", 60)).ToUnixTimeMilliseconds(),
        principal = $"{settings["Organization"]}/{settings["EnterpriseUnit"]}/{handlerId}"
    }));

app.MapPost("/orders", async (HttpRequest http) =>
{
    if (JsonNode.Parse(await new StreamReader(http.Body).ReadToEndAsync()) is not JsonObject order)
        return Results.Json(new { message = "The body is not an order" }, statusCode: 400);
    lock (checks)
    {
        order["ErrorDescription"] = Price(order);
        if (order["ErrorDescription"] != null) return Results.Json(order);
        var references = order["AdditionalReferenceIds"] as JsonObject ?? new JsonObject();
        order["AdditionalReferenceIds"] = references;
        var checkId = (string?)references["alohaCheckId"];
        var status = (string?)order["Status"];
        if (status == "OrderPlaced" && !string.IsNullOrEmpty(checkId) && !checks.ContainsKey(checkId))
            order["ErrorDescription"] = $"Unknown check {checkId}";
        else if (status == "ReadyForValidation" || status == "OrderPlaced")
        {
            if (string.IsNullOrEmpty(checkId) || status == "ReadyForValidation") checkId = (nextCheckId++).ToString();
            references["alohaCheckId"] = checkId;
            order["id"] = checkId;
            checks[checkId] = (JsonObject)order.DeepClone();
        }
        else
            order["ErrorDescription"] = $"Unknown order status {status}";
        return Results.Json(order);
    }
});

app.Run();

// Prices the order in place; returns the error description, or null when every line and promotion is known.
string? Price(JsonObject order)
{
    var lines = order["OrderLines"]?.AsArray().OfType<JsonObject>().ToList() ?? [];
    if (lines.Count == 0) return "The order has no lines";
    var lineIds = lines.ToDictionary(l => (string?)l["LineId"] ?? "", l => l);
    decimal itemTotal = 0;
    foreach (var line in lines)
    {
        var productId = (string?)line["ProductId"]?["Value"];
        if (productId == null || data["menuItems"]![productId] is not { } item)
            return $"Unknown menu item {productId} on {line["LineId"]}";
        var unitPrice = (decimal)item["price"]!;
        var quantity = (decimal?)line["Quantity"]?["Value"] ?? 1;
        line["Description"] = (string?)item["name"];
        line["UnitPrice"] = unitPrice;
        line["ExtendedAmount"] = unitPrice * quantity;
        itemTotal += unitPrice * quantity;
    }

    // A promotion's group covers its lines with their modifiers; an order-level one (no lines) covers the order.
    bool Covers(HashSet<string> ids, JsonObject? line) =>
        line != null && (ids.Contains((string?)line["LineId"] ?? "") || Covers(ids, lineIds.GetValueOrDefault((string?)line["ParentLineId"] ?? "")));
    decimal promotionTotal = 0;
    foreach (var promotion in order["Promotions"]?.AsArray().OfType<JsonObject>() ?? [])
    {
        var amount = (decimal?)promotion["Amount"] ?? 0;
        var referenceId = (string?)promotion["ReferenceId"];
        if (amount == 0 && !string.IsNullOrEmpty(referenceId))
        {
            if (data["promotions"]![referenceId] is not { } rule) return $"Unknown promotion {referenceId}";
            var ids = promotion["OrderLineGroups"]?.AsArray().SelectMany(g => g?["OrderLineIds"]?.AsArray() ?? []).Select(id => (string?)id ?? "").ToHashSet() ?? [];
            var covered = lines.Where(l => ids.Count == 0 || Covers(ids, l)).Sum(l => (decimal)l["ExtendedAmount"]!);
            amount = rule["amount"] != null ? Math.Min((decimal)rule["amount"]!, covered)
                : rule["percent"] != null ? Math.Round(covered * (decimal)rule["percent"]! / 100, 2, MidpointRounding.AwayFromZero)
                : Math.Max(covered - (decimal)rule["price"]!, 0);
            promotion["Amount"] = amount;
        }
        promotionTotal += amount;
    }

    var fulfillmentType = (string?)order["fulfillment"]?["Type"];
    var fees = fulfillmentType != null && data["fees"]?[fulfillmentType] is { } fee
        ? new JsonArray(new JsonObject { ["lineId"] = $"fee-{fulfillmentType}", ["type"] = fulfillmentType, ["amount"] = (decimal)fee })
        : new JsonArray();
    var tax = (bool?)order["TaxExempt"] == true ? 0 : Math.Round((itemTotal - promotionTotal) * (decimal)data["taxRate"]!, 2, MidpointRounding.AwayFromZero);
    order["fees"] = fees;
    order["Taxes"] = new JsonArray(new JsonObject { ["lineId"] = "tax-1", ["amount"] = tax, ["description"] = (string?)data["taxDescription"], ["isIncluded"] = false });
    order["Totals"] = new JsonArray(new JsonObject { ["Type"] = "Net", ["Value"] = itemTotal - promotionTotal + tax + fees.Sum(f => (decimal)f!["amount"]!) });
    return null;
}
