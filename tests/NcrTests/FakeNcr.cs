using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pos.NCR.Models;

namespace NcrTests;

/// <summary>
/// In-process NCR cloud API for the tests: it checks each request's HMAC signature, serves the menus
/// of data/menu.json and prices posted orders (10% tax) from their lines.
/// </summary>
public class FakeNcr(string sharedKey, string secretKey) : HttpMessageHandler, IHttpClientFactory
{
    public const string BaseUrl = "http://ncr.test";
    static readonly JObject Menu = JObject.Parse(File.ReadAllText("data/menu.json"));
    readonly Dictionary<string, NCROrderRequest> orders = new();

    /// <summary>Status a read order reports.</summary>
    public string OrderStatus { get; set; } = "Validated";

    /// <summary>Product ids whose lines NCR refuses.</summary>
    public HashSet<string> FailingProducts { get; } = new();

    public List<string> Calls { get; } = new();

    public HttpClient CreateClient(string name) => new(this, false);

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var path = request.RequestUri!.AbsolutePath;
        Calls.Add($"{request.Method} {path}");
        if (!SignatureValid(request))
            return Reply(HttpStatusCode.Unauthorized, new NCRError { Message = "Invalid signature", StatusCode = 401 });

        var body = request.Content == null ? "" : await request.Content.ReadAsStringAsync(cancellationToken);
        var parts = path.Trim('/').Split('/');
        switch (request.Method.Method, path)
        {
            case ("GET", "/menu/v1/menus"):
                return Reply(HttpStatusCode.OK, new { content = Menu["menus"] });
            case ("GET", _) when path.StartsWith("/menu/v1/menu-details/"):
                return Reply(HttpStatusCode.OK, Menu["details"]![parts[^1]]);
            case ("POST", "/order/v3/orders"):
                var order = JsonConvert.DeserializeObject<NCROrderRequest>(body)!;
                order.id = Guid.NewGuid().ToString();
                orders[order.id] = order;
                return Reply(HttpStatusCode.Created, order);
            case ("GET", _) when path.StartsWith("/order/v3/orders/"):
                return orders.TryGetValue(parts[^1], out var found)
                    ? Reply(HttpStatusCode.OK, Priced(found))
                    : Reply(HttpStatusCode.NotFound, new NCRError { Message = "Order not found", StatusCode = 404 });
        }
        return Reply(HttpStatusCode.NotFound, new NCRError { Message = $"No route {path}", StatusCode = 404 });
    }

    NCROrderRequest Priced(NCROrderRequest order)
    {
        var net = order.OrderLines.Sum(l => l.ExtendedAmount);
        var tax = Math.Round(net * 0.10, 2);
        foreach (var line in order.OrderLines.Where(l => FailingProducts.Contains(l.ProductId.Value)))
        {
            line.fulfillmentResult = "Failed";
            line.Notes = [new NCRNote { type = "ValidationFailed", value = " is not available" }];
        }
        order.Status = OrderStatus;
        order.ErrorDescription = OrderStatus.Contains("Error") ? "NCR could not price the order" : null;
        order.Taxes = [new Taxe { amount = tax }];
        order.Totals = [new Total { Type = "Net", Value = net + tax }];
        return order;
    }

    /// <summary>
    /// Rebuilds the signature from the date header: HMAC-SHA512 keyed by secret + ISO time + ".000Z"
    /// over method, path and query, content type and organization.
    /// </summary>
    bool SignatureValid(HttpRequestMessage request)
    {
        var date = DateTime.ParseExact(request.Headers.GetValues("date").Single(), "ddd, dd MMM yyyy HH:mm:ss 'GMT'", CultureInfo.InvariantCulture);
        var organization = request.Headers.GetValues("nep-organization").Single();
        var message = $"{request.Method}\n{request.RequestUri!.PathAndQuery}\napplication/json\n{organization}";
        using var hmac = new HMACSHA512(Encoding.UTF8.GetBytes(secretKey + date.ToString("yyyy-MM-ddTHH:mm:ss") + ".000Z"));
        var expected = $"AccessKey {sharedKey}:{Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(message)))}";
        return request.Headers.GetValues("authorization").Single() == expected
            && request.Content?.Headers.ContentType?.ToString() == "application/json";
    }

    static HttpResponseMessage Reply(HttpStatusCode status, object? body) =>
        new(status) { Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json") };
}
