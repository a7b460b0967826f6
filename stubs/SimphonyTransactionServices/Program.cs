// Stand-in for the Oracle Simphony Gen2 Transaction Services check API (STS Gen2), which the Simphony Gen2
// connector (PosOracleSimphonyGen2Core) and the Mulesoft connector (PosMulesoftCore) call with the same requests. It prices checks from a data
// file (menu item and condiment prices per definition sequence, one tax rate) and from the request (check
// discounts, service charges, tenders), and keeps the checks it creates in memory. Every call must carry
// "Authorization: Bearer {accessToken}" and the Simphony-orgShortName/-locRef/-rvcRef headers of the data file.
// Inside a combo meal the combo item carries the price; main and side items add only their condiments. Run:
//   dotnet run --project stubs/SimphonyTransactionServices -- --urls http://127.0.0.1:5087 [--DataFile data.json] [--BasePath /api/v1]
using System.Globalization;
using System.Text.Json.Nodes;

var builder = WebApplication.CreateBuilder(new WebApplicationOptions { Args = args, ContentRootPath = AppContext.BaseDirectory });
var app = builder.Build();
var data = JsonNode.Parse(File.ReadAllText(app.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")))!;
var checks = new List<StoredCheck>();
var nextCheckNumber = 1;

var api = app.MapGroup(app.Configuration["BasePath"] ?? "");
api.AddEndpointFilter(async (context, next) =>
{
    var headers = context.HttpContext.Request.Headers;
    // The bearer token is compared with one fixed value from the data file. The real Transaction
    // Services API instead accepts tokens issued by Simphony's authentication service, and those
    // tokens expire.
    if (headers.Authorization != $"Bearer {data["accessToken"]}")
        return Error(401, "Invalid or missing access token");
    if (headers["Simphony-orgShortName"] != (string?)data["orgShortName"] || headers["Simphony-locRef"] != (string?)data["locRef"]
        || !int.TryParse(headers["Simphony-rvcRef"], out var rvcRef) || !data["rvcRefs"]!.AsArray().Any(r => (int)r! == rvcRef))
        return Error(404, "Unknown organization, location or revenue center");
    return await next(context);
});

api.MapMethods("/checks/connectionStatus", ["HEAD"], () => Results.Ok());

api.MapPost("/checks/calculator", (CheckRequest request) => Respond(() => Price(request, 0, null)));

api.MapPost("/checks", (CheckRequest request, HttpRequest http) =>
{
    lock (checks)
    {
        var idempotencyId = request.Header?.IdempotencyId;
        if (http.Headers["Simphony-Features"].ToString().Contains("detect-duplicate-request") && !string.IsNullOrEmpty(idempotencyId)
            && checks.FirstOrDefault(c => c.IdempotencyId == idempotencyId) is { } duplicate)
            return Results.Json(duplicate.Check);
        return Respond(() =>
        {
            var check = Price(request, nextCheckNumber, Guid.NewGuid().ToString("N"));
            checks.Add(new StoredCheck(idempotencyId, int.Parse(http.Headers["Simphony-rvcRef"]!), DateTime.UtcNow, check));
            nextCheckNumber++;
            return check;
        });
    }
});

api.MapGet("/checks", (bool? includeClosed, string? sinceTime, HttpRequest http) =>
{
    var since = DateTime.MinValue;
    if (sinceTime != null && !DateTime.TryParse(sinceTime, CultureInfo.CurrentCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out since)
        && !DateTime.TryParse(sinceTime, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out since))
        return Error(400, $"Invalid sinceTime '{sinceTime}'");
    var rvcRef = int.Parse(http.Headers["Simphony-rvcRef"]!);
    lock (checks)
        return Results.Json(checks.Where(c => c.RvcRef == rvcRef && c.OpenTime >= since && (includeClosed == true || c.Check.Header.Status == "Open"))
            .Select(c => c.Check).ToList());
});

app.Run();

static IResult Error(int status, string message) => Results.Json(new { message }, statusCode: status);

static IResult Respond(Func<CheckResponse> price)
{
    try { return Results.Json(price()); }
    catch (PricingException e) { return Error(400, e.Message); }
}

CheckResponse Price(CheckRequest request, int checkNumber, string? checkRef)
{
    var header = request.Header ?? throw new PricingException("The check has no header");
    decimal subtotal = 0;
    decimal UnitPrice(string list, int id, int definitionSequence) =>
        data[list]?[id.ToString()] is not { } entry ? throw new PricingException($"Unknown {list} id {id}")
        : entry["prices"]?[definitionSequence.ToString()] is { } price ? (decimal)price
        : throw new PricingException($"{list} id {id} has no definition sequence {definitionSequence}");
    ItemResponse? Item(ItemRequest? item, bool priced)
    {
        if (item == null) return null;
        var unitPrice = priced ? UnitPrice("menuItems", item.MenuItemId, item.DefinitionSequence) : 0;
        var condiments = (item.Condiments ?? []).Select(c =>
        {
            var price = UnitPrice("condiments", c.CondimentId, c.DefinitionSequence);
            subtotal += price * (decimal)c.Quantity;
            return new CondimentResponse(c.CondimentId, c.DefinitionSequence, (string?)data["condiments"]![c.CondimentId.ToString()]!["name"], (int)c.Quantity,
                price, c.PriceSequence, price * (decimal)c.Quantity, (c.Prefixes ?? []).Select(p => new PrefixResponse(p.PrefixId)).ToList());
        }).ToList();
        subtotal += unitPrice * (decimal)item.Quantity;
        return new ItemResponse(item.MenuItemId, item.DefinitionSequence, (string?)data["menuItems"]![item.MenuItemId.ToString()]?["name"], (int)item.Quantity,
            unitPrice, item.PriceSequence, unitPrice * (decimal)item.Quantity, item.ReferenceText, condiments);
    }

    var menuItems = (request.MenuItems ?? []).Select(i => Item(i, true)!).ToList();
    var comboMeals = (request.ComboMeals ?? []).Select(c => new ComboResponse(c.ComboMealId, Item(c.ComboItem, true), Item(c.MainItem, false),
        (c.SideItems ?? []).Where(s => s != null).Select(s => Item(s, false)!).ToList())).ToList();
    var discounts = (request.Discounts ?? []).Select(d => new DiscountResponse(d.DiscountId, d.Name, -Math.Round((decimal)d.Total, 2))).ToList();
    var serviceCharges = (request.ServiceCharges ?? []).Select(s => new ServiceChargeResponse(s.ServiceChargeId, s.Name, s.Total, s.Seat)).ToList();
    var tenders = (request.Tenders ?? []).Select(t => new TenderResponse(t.TenderId, t.Name, t.Total, t.ChargedTipTotal)).ToList();

    var subtotalDiscountTotal = discounts.Sum(d => d.Total);
    subtotal += subtotalDiscountTotal;
    var tax = data["tax"]!;
    // All items share the single tax rate from the data file. The real service applies the tax
    // rates that Simphony configures for each item.
    var taxTotal = Math.Round(subtotal * (decimal)tax["rate"]!, 2, MidpointRounding.AwayFromZero);
    var serviceChargeTotal = serviceCharges.Sum(s => s.Total);
    var totalDue = subtotal + serviceChargeTotal + taxTotal;
    var paymentTotal = tenders.Sum(t => t.Total);
    var status = checkNumber > 0 && paymentTotal >= totalDue ? "Closed" : "Open";

    return new CheckResponse(
        new HeaderResponse(header.OrgShortName, header.LocRef, header.RvcRef, checkRef, header.IdempotencyId, checkNumber, header.CheckName,
            header.CheckEmployeeRef, header.OrderTypeRef, header.TableName, DateTime.UtcNow, header.IsTrainingCheck, status),
        menuItems, comboMeals, discounts, serviceCharges, [new TaxResponse((int)tax["taxRateId"]!, (string?)tax["name"], taxTotal)], tenders,
        new TotalsResponse(subtotal, subtotalDiscountTotal, serviceChargeTotal, taxTotal, paymentTotal, totalDue));
}

// Check request as the connectors send it (PascalCase, read case-insensitively); fields they send that are not read are left out.
record CheckRequest(HeaderRequest? Header, List<ItemRequest>? MenuItems, List<ComboRequest>? ComboMeals, List<TenderRequest>? Tenders,
    List<ServiceChargeRequest>? ServiceCharges, List<DiscountRequest>? Discounts);
record HeaderRequest(string? OrgShortName, string? LocRef, int RvcRef, string? IdempotencyId, int CheckEmployeeRef, int OrderTypeRef,
    string? CheckName, string? TableName, bool IsTrainingCheck);
record ItemRequest(int MenuItemId, double Quantity, int DefinitionSequence, int PriceSequence, string? ReferenceText, List<CondimentRequest>? Condiments);
record CondimentRequest(int CondimentId, double Quantity, int DefinitionSequence, int PriceSequence, List<PrefixRequest>? Prefixes);
record PrefixRequest(int PrefixId);
record ComboRequest(int ComboMealId, ItemRequest? ComboItem, ItemRequest? MainItem, List<ItemRequest?>? SideItems);
record TenderRequest(int TenderId, string? Name, decimal Total, decimal ChargedTipTotal);
record ServiceChargeRequest(int ServiceChargeId, string? Name, decimal Total, int Seat);
record DiscountRequest(int DiscountId, string? Name, double Total);

// Check response (camelCase on the wire).
record CheckResponse(HeaderResponse Header, List<ItemResponse> MenuItems, List<ComboResponse> ComboMeals, List<DiscountResponse> Discounts,
    List<ServiceChargeResponse> ServiceCharges, List<TaxResponse> Taxes, List<TenderResponse> Tenders, TotalsResponse Totals);
record HeaderResponse(string? OrgShortName, string? LocRef, int RvcRef, string? CheckRef, string? IdempotencyId, int CheckNumber, string? CheckName,
    int CheckEmployeeRef, int OrderTypeRef, string? TableName, DateTime OpenTime, bool IsTrainingCheck, string Status);
record ItemResponse(int MenuItemId, int DefinitionSequence, string? Name, int Quantity, decimal UnitPrice, int PriceSequence, decimal Total,
    string? ReferenceText, List<CondimentResponse> Condiments);
record CondimentResponse(int CondimentId, int DefinitionSequence, string? Name, int Quantity, decimal UnitPrice, int PriceSequence, decimal Total,
    List<PrefixResponse> Prefixes);
record PrefixResponse(int PrefixId);
record ComboResponse(int ComboMealId, ItemResponse? ComboItem, ItemResponse? MainItem, List<ItemResponse> SideItems);
record DiscountResponse(int DiscountId, string? Name, decimal Total);
record ServiceChargeResponse(int ServiceChargeId, string? Name, decimal Total, int Seat);
record TaxResponse(int TaxRateId, string? Name, decimal Total);
record TenderResponse(int TenderId, string? Name, decimal Total, decimal ChargedTipTotal);
record TotalsResponse(decimal Subtotal, decimal SubtotalDiscountTotal, decimal ServiceChargeTotal, decimal TaxTotal, decimal PaymentTotal, decimal TotalDue);
record StoredCheck(string? IdempotencyId, int RvcRef, DateTime OpenTime, CheckResponse Check);
class PricingException(string message) : Exception(message);
