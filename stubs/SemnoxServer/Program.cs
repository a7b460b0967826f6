// Stand-in for the Semnox card-system server, the vendor HTTP API that stubs/Semnox.Sdk calls for the
// EvraVik connector (PosEvraVikCoreProxyIntegration). Products, operator logins and cards come from the data file it is started
// with (--DataFile, default data.json beside the program); transactions live in memory. A login issues
// a bearer token that every other /api route requires; a transaction's net amount is the sum of its
// products' prices times quantities; completing a fully paid transaction loads each product's credits,
// bonus credits and time onto the card its adjustment names (an unknown card is activated). Run:
//   dotnet run --project stubs/SemnoxServer -- --urls http://127.0.0.1:5085
using System.Collections.Concurrent;
using System.Text.Json;

var builder = WebApplication.CreateBuilder(args);
var app = builder.Build();
var data = JsonSerializer.Deserialize<CardSystemData>(File.ReadAllText(app.Configuration["DataFile"] ?? Path.Combine(AppContext.BaseDirectory, "data.json")), JsonSerializerOptions.Web)!;
var tokens = new ConcurrentDictionary<string, string>();
var transactions = new ConcurrentDictionary<int, Transaction>();
var lastTransactionId = 0;
Product? FindProduct(int productId) => data.Products.FirstOrDefault(p => p.ProductId == productId);

app.MapGet("/api/connection", () => Results.Ok(new { status = "Connected" }));

app.MapPost("/api/login", (Login login) =>
{
    if (!data.Logins.Contains(login))
    {
        return Results.Problem("Invalid login id, password or POS machine", statusCode: 401);
    }
    var token = Guid.NewGuid().ToString("N");
    tokens[token] = login.LoginId;
    return Results.Ok(new { token });
});

var api = app.MapGroup("/api").AddEndpointFilter(async (context, next) =>
{
    var authorization = context.HttpContext.Request.Headers.Authorization.ToString();
    return authorization.StartsWith("Bearer ") && tokens.ContainsKey(authorization["Bearer ".Length..])
        ? await next(context)
        : Results.Problem("Missing or unknown token", statusCode: 401);
});

api.MapGet("products", (string? externalId) =>
    data.Products.Where(p => externalId == null || p.ExternalSystemReference == externalId));

api.MapPost("transactions", (Transaction transaction) =>
{
    var unknown = transaction.Adjustments.FirstOrDefault(a => FindProduct(a.ProductId) == null);
    if (unknown != null)
    {
        return Results.Problem($"Unknown product {unknown.ProductId}", statusCode: 400);
    }
    transaction.Id = Interlocked.Increment(ref lastTransactionId);
    transaction.Status = "Open";
    transaction.Payments = [];
    transaction.NetAmount = transaction.Adjustments.Sum(a => FindProduct(a.ProductId)!.Price * a.Quantity);
    transactions[transaction.Id] = transaction;
    return Results.Ok(transaction);
});

api.MapPost("transactions/{id:int}/payments", (int id, Payment payment) =>
{
    if (!transactions.TryGetValue(id, out var transaction))
    {
        return Results.Problem($"Unknown transaction {id}", statusCode: 404);
    }
    lock (transaction)
    {
        if (transaction.Status != "Open")
        {
            return Results.Problem($"Transaction {id} is {transaction.Status}", statusCode: 400);
        }
        payment.PaymentId = transaction.Payments.Count + 1;
        transaction.Payments.Add(payment);
    }
    return Results.Ok(payment);
});

api.MapPost("transactions/{id:int}/complete", (int id) =>
{
    if (!transactions.TryGetValue(id, out var transaction))
    {
        return Results.Problem($"Unknown transaction {id}", statusCode: 404);
    }
    lock (transaction)
    {
        var paid = transaction.Payments.Sum(p => p.Amount);
        if (transaction.Status != "Open" || paid < transaction.NetAmount)
        {
            return Results.Problem($"Transaction {id} is {transaction.Status}, paid {paid} of {transaction.NetAmount}", statusCode: 400);
        }
        lock (data.Cards)
        {
            foreach (var adjustment in transaction.Adjustments.Where(a => !string.IsNullOrEmpty(a.CardNumber)))
            {
                var card = data.Cards.FirstOrDefault(c => c.TagNumber == adjustment.CardNumber);
                if (card == null)
                {
                    card = new Card { CardId = data.Cards.Select(c => c.CardId).DefaultIfEmpty().Max() + 1, TagNumber = adjustment.CardNumber };
                    data.Cards.Add(card);
                }
                var product = FindProduct(adjustment.ProductId)!;
                card.TotalCreditsBalance += product.Credits * adjustment.Quantity;
                card.TotalCreditPlusBalance += product.CreditPlus * adjustment.Quantity;
                card.TotalTimeBalance += product.Time * adjustment.Quantity;
            }
        }
        transaction.Status = "Closed";
    }
    return Results.Ok(transaction);
});

api.MapGet("cards/{cardNumber}/balance", (string cardNumber) =>
{
    lock (data.Cards)
    {
        var card = data.Cards.FirstOrDefault(c => c.TagNumber == cardNumber);
        return card == null ? Results.Problem($"Unknown card {cardNumber}", statusCode: 404) : Results.Ok(card with { });
    }
});

app.Run();

record Login(string LoginId, string Password, string PosMachineName);

record Card
{
    public int CardId { get; set; }
    public int CustomerId { get; set; }
    public string CustomerName { get; set; } = "";
    public string TagNumber { get; set; } = "";
    public decimal TotalCreditPlusBalance { get; set; }
    public decimal TotalTimeBalance { get; set; }
    public decimal TotalCreditsBalance { get; set; }
}

class Product
{
    public int ProductId { get; set; }
    public string ProductName { get; set; } = "";
    public string ExternalSystemReference { get; set; } = "";
    public decimal Price { get; set; }
    public decimal Credits { get; set; }
    public decimal CreditPlus { get; set; }
    public decimal Time { get; set; }
}

class CardSystemData
{
    public List<Login> Logins { get; set; } = [];
    public List<Product> Products { get; set; } = [];
    public List<Card> Cards { get; set; } = [];
}

class Adjustment
{
    public string Type { get; set; } = "";
    public int ProductId { get; set; }
    public int Quantity { get; set; }
    public string CardNumber { get; set; } = "";
}

class Payment
{
    public string Type { get; set; } = "";
    public decimal Amount { get; set; }
    public int PaymentId { get; set; }
    public string PaymentDate { get; set; } = "";
    public string Remarks { get; set; } = "";
}

class Transaction
{
    public int Id { get; set; }
    public string Status { get; set; } = "";
    public decimal NetAmount { get; set; }
    public List<Adjustment> Adjustments { get; set; } = [];
    public List<Payment> Payments { get; set; } = [];
}
