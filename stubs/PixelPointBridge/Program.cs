// Stand-in for the PixelPoint bridge, the HTTP service beside a PixelPoint POS that the PixelPoint connector (PosPixelPointCore)
// calls. Every answer is {StatusCode, Message, Data}. POST /api/RequestToPos takes a JSON string holding an XML
// <Request>: Req_Status, the Req_List* menu lists (built from the database tables) and transactions, RequestType 3
// (price) and 11 (save, numbered by an incrementing TransNumber; a repeated ReferenceId keeps its number), priced
// from the products' prices and the promos the coupon lines name, taxed with the Sysinfo rates by the products'
// ApplyTax flags; Data is the XML <Response>. POST /api/RequestToDb {ConnectionString, Query} runs the query on a
// SQLite database whose tables (schema "dba", an attached in-memory database) come from seed.sql beside the
// program (or --SeedFile); Data is the rows as a JSON array. Run:
//   dotnet run --project stubs/PixelPointBridge -- --urls http://127.0.0.1:5091 [--SeedFile seed.sql]
using System.Globalization;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Xml.Linq;
using Microsoft.Data.Sqlite;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var db = new SqliteConnection("Data Source=:memory:");
db.Open();
Execute("ATTACH DATABASE ':memory:' AS dba");
Execute(File.ReadAllText(app.Configuration["SeedFile"] ?? Path.Combine(AppContext.BaseDirectory, "seed.sql")));
Execute("PRAGMA query_only = 1");
var transNumbers = new Dictionary<int, int>();
var lists = new Dictionary<string, (string Sql, string List, string Row)>
{
    ["Req_ListRepCat"] = ("SELECT ReportNo, Descript FROM dba.ReportCat WHERE IsActive = 1", "ReportCats", "ReportCat"),
    ["Req_ListProduct"] = ("SELECT ProdNum, Descript, PrintDes, Price, ReportNo, StatNum, ApplyTax1, ApplyTax2, ApplyTax3, ApplyTax4, ApplyTax5 FROM dba.Product WHERE IsActive = 1", "Products", "Product"),
    ["Req_ListProdAnswers"] = ("SELECT q.OptionIndex, q.Question, f.UniqueId, f.Choice AS ProdNum, p.Descript, p.Price, f.PriceMode, f.FixedPrice FROM dba.ForcedChoices f JOIN dba.Questions q ON q.OptionIndex = f.OptionIndex JOIN dba.Product p ON p.ProdNum = f.Choice WHERE f.IsActive = 1 AND p.IsActive = 1", "ProdAnswers", "ProdAnswer"),
    ["Req_ListProdCombos"] = ("SELECT ProductComboId, ProdLinkNum, ProdNum, OptionIndex, PriceMode, FixedPrice FROM dba.ProductCombo WHERE IsActive = 1", "ProdCombos", "ProdCombo"),
    ["Req_ListSaleType"] = ("SELECT SaleTypeNum, Descript FROM dba.SaleType WHERE IsActive = 1", "SaleTypes", "SaleType"),
    ["Req_ListPayMeth"] = ("SELECT MethodNum, Descript FROM dba.PayMethod WHERE IsActive = 1", "PayMethods", "PayMethod"),
    ["Req_ListCoupon"] = ("SELECT PromoNum AS CouponNum, Descript, Percent, Amount FROM dba.Promo WHERE IsActive = 1", "Coupons", "Coupon"),
    ["Req_ListProdCounts"] = ("SELECT CountDown, ProdNum AS Id FROM dba.Product WHERE IsActive = 1 AND CountDown IS NOT NULL", "Products", "Product"),
};

app.MapPost("/api/RequestToPos", async (HttpRequest http) =>
{
    XElement request;
    try { request = XElement.Parse((JsonSerializer.Deserialize<string>(await new StreamReader(http.Body).ReadToEndAsync()) ?? "").Trim('"')); }
    catch (Exception e) when (e is JsonException or System.Xml.XmlException) { return Answer(400, $"The body is not a JSON string holding an XML request: {e.Message}", null); }
    var requestType = request.Element("RequestType")?.Value ?? "";
    if (requestType == "Req_Status")
    {
        var okToOrder = Query("SELECT 1 FROM dba.Product WHERE IsActive = 1").Count > 0 && Query("SELECT 1 FROM dba.SaleType WHERE IsActive = 1").Count > 0;
        return Answer(200, "OK", new XElement("Response", new XElement("ErrorNum", 0),
            new XElement("Status", new XElement("OkToOrder", okToOrder ? 1 : 0), new XElement("OpenDateValid", 1), new XElement("WebEmployeeValid", 1))).ToString());
    }
    if (lists.TryGetValue(requestType, out var list))
        return Answer(200, "OK", new XElement("Response", new XElement("ErrorNum", 0), new XElement(list.List,
            Query(list.Sql).Select(row => new XElement(list.Row, row.Where(c => c.Value != null).Select(c => new XElement(c.Key, c.Value)))))).ToString());
    if (requestType is "3" or "11")
    {
        try { return Answer(200, "OK", PriceTransaction(request.Element("Transaction") ?? throw new TransactionException("The request has no Transaction"), requestType == "11").ToString()); }
        catch (TransactionException e)
        {
            return Answer(200, "OK", new XElement("Response", new XElement("ErrorNum", -1),
                new XElement("Exception", new XElement("Class", nameof(TransactionException)), new XElement("Message", e.Message))).ToString());
        }
    }
    return Answer(400, $"Unknown request type '{requestType}'", null);
});

app.MapPost("/api/RequestToDb", (DbRequest request) =>
{
    if (string.IsNullOrWhiteSpace(request.ConnectionString) || string.IsNullOrWhiteSpace(request.Query))
        return Answer(400, "ConnectionString and Query are required", null);
    try { return Answer(200, "OK", Query(request.Query)); }
    catch (SqliteException e) { return Answer(400, e.Message, null); }
});

app.Run();

static IResult Answer(int statusCode, string message, object? data) =>
    Results.Json(new { StatusCode = statusCode, Message = message, Data = data }, new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping }, statusCode: statusCode);

void Execute(string sql)
{
    using var command = new SqliteCommand(sql, db);
    command.ExecuteNonQuery();
}

List<Dictionary<string, object?>> Query(string sql, params (string Name, object Value)[] parameters)
{
    lock (db)
    {
        using var command = new SqliteCommand(sql, db);
        foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
        using var reader = command.ExecuteReader();
        var rows = new List<Dictionary<string, object?>>();
        while (reader.Read())
            rows.Add(Enumerable.Range(0, reader.FieldCount).ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i)));
        return rows;
    }
}

XElement PriceTransaction(XElement transaction, bool save)
{
    int Int(XElement e, string name) => int.TryParse(e.Element(name)?.Value, out var v) ? v : 0;
    decimal Dec(XElement e, string name) => decimal.TryParse(e.Element(name)?.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out var v) ? v : 0;
    decimal Number(object? value) => value == null ? 0 : Convert.ToDecimal(value, CultureInfo.InvariantCulture);

    var status = Int(transaction, "Status");
    var saleType = Int(transaction, "SaleTypeNum");
    if (Query("SELECT 1 FROM dba.SaleType WHERE SaleTypeNum = $n AND IsActive = 1", ("$n", saleType)).Count == 0)
        throw new TransactionException($"Unknown sale type {saleType}");
    var requestItems = transaction.Element("Items")?.Elements("Item").ToList() ?? [];
    var lines = new List<(XElement Item, decimal Total, int[] ApplyTax)>();
    foreach (var item in requestItems.Where(i => Int(i, "CouponNum") == 0))
    {
        var prodNum = Int(item, "ProdNum");
        var product = Query("SELECT * FROM dba.Product WHERE ProdNum = $n AND IsActive = 1", ("$n", prodNum)).FirstOrDefault()
            ?? throw new TransactionException($"Unknown product {prodNum}");
        // A component of a fixed-price combo (ComboItemId -1) is paid for by the combo's price.
        var costEach = Int(item, "ComboItemId") == -1 ? 0 : Number(product["Price"]);
        var quantity = Int(item, "Quantity");
        var applyTax = Enumerable.Range(1, 5).Select(k => (int)Number(product[$"ApplyTax{k}"])).ToArray();
        lines.Add((new XElement("Item", new XElement("CostEach", costEach), new XElement("Descript", product["Descript"]), new XElement("ProdCode", prodNum),
            new XElement("Quantity", quantity), new XElement("StationNumber", product["StatNum"]), new XElement("Status", status), new XElement("VatCostEach", 0),
            applyTax.Select((flag, k) => new XElement($"ApplyTax{k + 1}", flag))), costEach * quantity, applyTax));
    }
    var gross = lines.Sum(l => l.Total);
    var coupons = new List<XElement>();
    foreach (var couponNum in requestItems.Select(i => Int(i, "CouponNum")).Where(n => n != 0))
    {
        var promo = Query("SELECT * FROM dba.Promo WHERE PromoNum = $n AND IsActive = 1", ("$n", couponNum)).FirstOrDefault()
            ?? throw new TransactionException($"Unknown coupon {couponNum}");
        var amount = promo["Percent"] != null ? Math.Round(gross * Number(promo["Percent"]) / 100, 2, MidpointRounding.AwayFromZero) : Number(promo["Amount"]);
        coupons.Add(new XElement("Item", new XElement("CostEach", -amount), new XElement("Descript", promo["Descript"]), new XElement("ProdCode", couponNum),
            new XElement("Quantity", 1), new XElement("StationNumber", 0), new XElement("Status", status), new XElement("VatCostEach", 0),
            Enumerable.Range(1, 5).Select(k => new XElement($"ApplyTax{k}", 0))));
    }
    var netTotal = Math.Max(0, gross + coupons.Sum(c => (decimal)c.Element("CostEach")!));
    // Coupons lower every taxable amount in proportion to the items they discount.
    var share = gross == 0 ? 0 : netTotal / gross;
    var sysinfo = Query("SELECT * FROM dba.Sysinfo").FirstOrDefault() ?? throw new TransactionException("The database has no Sysinfo");
    var taxable = Enumerable.Range(0, 5).Select(k => Math.Round(lines.Where(l => l.ApplyTax[k] == 1).Sum(l => l.Total) * share, 2, MidpointRounding.AwayFromZero)).ToArray();
    var taxes = taxable.Select((amount, k) => Math.Round(amount * Number(sysinfo[$"TaxRate{k + 1}"]) / 100, 2, MidpointRounding.AwayFromZero)).ToArray();
    var finalTotal = netTotal + taxes.Sum();

    var payments = transaction.Element("Payments")?.Elements("Payment").ToList() ?? [];
    foreach (var method in payments.Select(p => Int(p, "MethodNumber")))
        if (Query("SELECT 1 FROM dba.PayMethod WHERE MethodNum = $n AND IsActive = 1", ("$n", method)).Count == 0)
            throw new TransactionException($"Unknown payment method {method}");
    var totalPaid = payments.Sum(p => Dec(p, "Tender"));
    var totalTip = payments.Sum(p => Dec(p, "Tip"));

    var referenceId = Int(transaction, "ReferenceId");
    var transNumber = 0;
    if (save)
        lock (transNumbers)
            transNumber = transNumbers.TryGetValue(referenceId, out var number) ? number : transNumbers[referenceId] = transNumbers.Count + 1;
    return new XElement("Response", new XElement("ErrorNum", 0), new XElement("Transaction",
        new XElement("ReferenceId", referenceId), new XElement("TransNumber", transNumber), new XElement("FinalTotal", finalTotal),
        new XElement("GratuityAmount", 0), new XElement("NetTotal", netTotal),
        Enumerable.Range(0, 5).SelectMany(k => new[] { new XElement($"Tax{k + 1}", taxes[k]), new XElement($"Taxable{k + 1}", taxable[k]), new XElement($"TaxExempt{k + 1}", 0) }),
        new XElement("TotalPaid", totalPaid), new XElement("TotalTip", totalTip), new XElement("AmountDue", Math.Max(0, finalTotal - totalPaid)),
        new XElement("Items", lines.Select(l => l.Item), coupons)));
}

record DbRequest(string? ConnectionString, string? Query);
class TransactionException(string message) : Exception(message);
