// Stand-in for the NCR cloud API that the NCR integration (PosNCR) calls at its "baseUrl" option:
//   GET  /menu/v1/menus, /menu/v1/menu-details/{id}           the menus and menu details of the data file
//   POST /site/sites/find-by-criteria?pageSize=N               its sites; GET /order-monitor/v1/sites/{eu}/health their health
//   POST /order/v3/orders; GET, PUT /order/v3/orders/{id}      orders (kept in memory), priced from the data file
//   POST /order/v3/subscriptions, /ias/v1/item-availability/subscriptions; GET (order) and DELETE .../{name}
// Every call must carry nep-organization = Organization and the id of one of its sites in nep-enterprise-unit
// (else 403), and "authorization: AccessKey {SharedKey}:{sig}", sig being Base64 HMAC-SHA512 keyed with
// SecretKey + the date header as "yyyy-MM-ddTHH:mm:ss" + ".000Z" over "METHOD\nPathAndQuery\napplication/json\n{organization}"
// (else 401). Errors answer {statusCode, message}. Run:
//   dotnet run --project stubs/NcrCloud -- --urls http://127.0.0.1:5097 [--DataFile data.json]
using System.Collections.Concurrent;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

namespace NcrCloud;

public static class NcrCloudHost
{
    static void Main(string[] args) => Build(args).Run();

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory }).Build();
        var settings = app.Configuration;
        var data = JsonNode.Parse(File.ReadAllText(settings["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;
        var sites = data["sites"]!.AsArray();
        var menus = data["details"]!.AsObject().Select(m => m.Value!).ToList();
        var products = menus.SelectMany(m => m["salesItems"]?.AsArray() ?? []).GroupBy(s => (string)s!["productId"]!).ToDictionary(g => g.Key, g => g.First()!);
        var combos = menus.SelectMany(m => m["quickCombos"]?.AsArray() ?? []).ToDictionary(c => (string)c!["quickComboId"]!, c => (decimal)c!["basePrice"]!);
        var noCodes = menus.SelectMany(m => m["modifierCodes"]?.AsArray() ?? []).Where(c => (string?)c!["name"] == "No").Select(c => (string?)c!["modifierCode"]).ToHashSet();
        var orders = new ConcurrentDictionary<string, JsonObject>();
        var subscriptions = new ConcurrentDictionary<string, JsonNode>();
        JsonNode? Site(string? id) => sites.FirstOrDefault(s => (string?)s!["id"] == id);

        app.Use(async (context, next) =>
        {
            var request = context.Request;
            var organization = request.Headers["nep-organization"].ToString();
            IResult? failure = null;
            if (organization != settings["Organization"] || Site(request.Headers["nep-enterprise-unit"]) == null)
                failure = Error(403, "Unknown organization or enterprise unit");
            else if (!DateTime.TryParseExact(request.Headers["date"], "r", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out var date))
                failure = Error(401, "Missing or malformed date header");
            else
            {
                var signed = request.Method + "\n" + request.PathBase + request.Path + request.QueryString + "\napplication/json\n" + organization;
                using var hmac = new HMACSHA512(Encoding.UTF8.GetBytes(settings["SecretKey"] + date.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture) + ".000Z"));
                if (request.Headers.Authorization != $"AccessKey {settings["SharedKey"]}:{Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(signed)))}")
                    failure = Error(401, "Invalid signature");
            }
            await (failure?.ExecuteAsync(context) ?? next(context));
        });

        app.MapGet("/menu/v1/menus", () => Results.Json(new { content = data["menus"] }));
        app.MapGet("/menu/v1/menu-details/{id}", (string id) => data["details"]![id] is { } menu ? Results.Json(menu) : Error(404, $"Menu {id} not found"));
        app.MapPost("/site/sites/find-by-criteria", (int? pageSize) => Results.Json(new { pageContent = sites.Take(pageSize ?? 10), totalResults = sites.Count }));
        app.MapGet("/order-monitor/v1/sites/{eu}/health", (string eu) => Site(eu) is { } site
            ? Results.Json(new { status = (string?)site["health"], enterpriseUnitId = eu, organization = settings["Organization"] })
            : Error(404, $"Site {eu} not found"));

        app.MapPost("/order/v3/orders", async (HttpRequest http) =>
        {
            if (JsonNode.Parse(await new StreamReader(http.Body).ReadToEndAsync()) is not JsonObject order) return Error(400, "The body is not an order");
            var id = Guid.NewGuid().ToString();
            order["id"] = id;
            Price(order, http.Headers["nep-enterprise-unit"], "Validated");
            orders[id] = order;
            return Results.Json(order, statusCode: 201);
        });
        app.MapGet("/order/v3/orders/{id}", (string id) => orders.TryGetValue(id, out var order) ? Results.Json(order) : Error(404, $"Order {id} not found"));
        // A PUT either cancels the order or places it with the cart it carries, priced again.
        app.MapPut("/order/v3/orders/{id}", async (string id, HttpRequest http) =>
        {
            if (!orders.TryGetValue(id, out var stored)) return Error(404, $"Order {id} not found");
            if (JsonNode.Parse(await new StreamReader(http.Body).ReadToEndAsync()) is not JsonObject order) return Error(400, "The body is not an order");
            var status = (string?)order["Status"];
            if ((string?)stored["Status"] == "Canceled") return Error(409, $"Order {id} is canceled");
            if (status == "Canceled")
            {
                stored["Status"] = "Canceled";
                return Results.Json(stored);
            }
            if (status != "OrderPlaced") return Error(400, $"Unsupported order status {status}");
            order["id"] = id;
            Price(order, http.Headers["nep-enterprise-unit"], "OrderPlaced");
            orders[id] = order;
            return Results.Json(order);
        });

        foreach (var path in new[] { "/order/v3/subscriptions", "/ias/v1/item-availability/subscriptions" })
        {
            app.MapPost(path, async (HttpRequest http) => JsonNode.Parse(await new StreamReader(http.Body).ReadToEndAsync()) is JsonObject subscription && (string?)subscription["name"] is { Length: > 0 } name
                ? subscriptions.TryAdd($"{path}/{name}", subscription) ? Results.Json(subscription, statusCode: 201) : Error(409, $"Subscription {name} already exists")
                : Error(400, "The body is not a subscription"));
            if (path.StartsWith("/order"))
                app.MapGet(path + "/{name}", (string name) => subscriptions.TryGetValue($"{path}/{name}", out var subscription) ? Results.Json(subscription) : Error(404, $"Subscription {name} not found"));
            app.MapDelete(path + "/{name}", (string name) => subscriptions.TryRemove($"{path}/{name}", out _) ? Results.NoContent() : Error(404, $"Subscription {name} not found"));
        }
        return app;

        // Prices the order in place: each line at its product's price for the line's link group (else its first
        // price, else its current price; 0 with a "No" modifier code), combo promotions down to the combo's base
        // price, other promotions at the amount sent or by the data file's rule, and tax on the rest; Totals[Net]
        // is the amount due. An offline site, an unknown product or an unknown promotion makes the status
        // "OrderError" with an ErrorDescription; a line of an unavailable product is marked "Failed" with a note.
        void Price(JsonObject order, string? enterpriseUnit, string status)
        {
            string? error = (string?)Site(enterpriseUnit)?["health"] == "ONLINE" ? null : $"Site {enterpriseUnit} is offline";
            var lines = order["OrderLines"]?.AsArray().OfType<JsonObject>().ToList() ?? [];
            if (lines.Count == 0) error ??= "The order has no lines";
            decimal net = 0, discounts = 0;
            foreach (var line in lines)
            {
                var productId = (string?)line["ProductId"]?["Value"];
                if (productId == null || !products.TryGetValue(productId, out var item))
                {
                    error ??= $"Unknown product {productId}";
                    continue;
                }
                var prices = item["prices"]?.AsArray();
                var price = noCodes.Contains((string?)line["ModifierCode"]) ? 0
                    : (decimal?)(prices?.FirstOrDefault(p => (string?)p!["linkGroupId"]?["sourceLinkGroupCode"] == (string?)line["LinkGroupCode"]) ?? prices?.FirstOrDefault())?["price"]
                      ?? (decimal?)item["currentPrice"] ?? 0;
                var amount = price * ((decimal?)line["Quantity"]?["Value"] ?? 1);
                line["Description"] = (string?)item["name"];
                line["UnitPrice"] = price;
                line["ExtendedAmount"] = amount;
                net += amount;
                if ((bool?)item["available"] == false)
                {
                    line["fulfillmentResult"] = "Failed";
                    (line["Notes"] as JsonArray ?? (JsonArray)(line["Notes"] = new JsonArray())).Add(new JsonObject { ["type"] = "ValidationFailed", ["value"] = " is not available" });
                }
            }
            foreach (var promotion in order["Promotions"]?.AsArray().OfType<JsonObject>() ?? [])
            {
                var reference = (string?)promotion["ReferenceId"] ?? "";
                // A promotion covers the lines of its groups and their modifiers; one without lines covers the order.
                var ids = promotion["OrderLineGroups"]?.AsArray().SelectMany(g => g?["OrderLineIds"]?.AsArray() ?? []).Select(i => (string?)i).Where(i => !string.IsNullOrEmpty(i)).ToHashSet() ?? [];
                var covered = lines.Where(l => ids.Count == 0 || ids.Contains((string?)l["LineId"]) || ids.Contains((string?)l["ParentLineId"])).Sum(l => (decimal?)l["ExtendedAmount"] ?? 0);
                var amount = (decimal?)promotion["Amount"] ?? 0;
                if ((string?)promotion["SupportingData"] == "combo" && combos.TryGetValue(reference, out var basePrice))
                    amount = Math.Max(covered - basePrice, 0);
                else if (amount > 0)
                    amount = Math.Min(amount, covered);
                else if (data["promotions"]![reference] is { } rule)
                    amount = rule["percent"] != null ? Math.Round(covered * (decimal)rule["percent"]! / 100, 2, MidpointRounding.AwayFromZero) : Math.Min((decimal)rule["amount"]!, covered);
                else
                {
                    error ??= $"Unknown promotion {reference}";
                    continue;
                }
                promotion["Amount"] = amount;
                discounts += amount;
            }
            var tax = (bool?)order["TaxExempt"] == true ? 0 : Math.Round((net - discounts) * (decimal)data["taxRate"]!, 2, MidpointRounding.AwayFromZero);
            order["Taxes"] = new JsonArray(new JsonObject { ["lineId"] = "tax-1", ["amount"] = tax, ["description"] = (string?)data["taxDescription"], ["isIncluded"] = false });
            order["Totals"] = new JsonArray(new JsonObject { ["Type"] = "Net", ["Value"] = net - discounts + tax });
            order["ErrorDescription"] = error;
            order["Status"] = error == null ? status : "OrderError";
        }
    }

    static IResult Error(int status, string message) => Results.Json(new { statusCode = status, message }, statusCode: status);
}
