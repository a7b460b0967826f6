/*
 * Tests card activation against a FakePosServer that plays the card system. CardSystem maps each
 * method and path to a canned JSON answer, and Activate builds the configuration and a two-unit
 * order line for product P1. Each test then checks the recorded request order, the request bodies,
 * and the reply or the thrown error. Any unmatched request gets an empty JSON object, so an
 * unexpected call shows up only in the recorded sequence.
 */
using System.Text.Json.Nodes;
using Microsoft.Extensions.Logging.Abstractions;
using Pos.EvraVik.Core.ProxyIntegration;
using Pos.Sdk.Protos;
using PosProxy.Config.Protos;

namespace ConnectorTests;

/// <summary>EvraVik (PosEvraVikCoreProxyIntegration) loads products onto a card in the card system, here a local server.</summary>
public class EvraVikTests
{
    /// <summary>
    /// Only the products lookup varies between tests. The transaction answer fixes id 5 and net
    /// amount 12.5, and the expected payment and completion paths and the payment amount all depend
    /// on those values.
    /// </summary>
    private static FakePosServer CardSystem(string productsForP1) => new(r => (r.Method, r.PathAndQuery) switch
    {
        ("POST", "/api/login") => (200, "{\"token\":\"tk\"}"),
        ("GET", "/api/products?externalId=P1") => (200, productsForP1),
        ("POST", "/api/transactions") => (200, "{\"id\":5,\"netAmount\":12.5}"),
        ("GET", "/api/cards/C1/balance") => (200, "{\"cardId\":3,\"customerId\":4,\"customerName\":\"Ann\",\"tagNumber\":\"C1\",\"totalCreditPlusBalance\":25.9,\"totalTimeBalance\":0,\"totalCreditsBalance\":7}"),
        _ => (200, "{}"),
    });

    private static Task<ActivateCardReply> Activate(FakePosServer server)
    {
        var config = new ProxyConfiguration();
        config.PosConfig.Add("SemnoxBaseAPIURL", server.BaseUrl);
        config.PosConfig.Add("SemnoxLoginID", "kiosk");
        config.PosConfig.Add("SemnoxPassword", "pw");
        config.PosConfig.Add("SemnoxPosMachineName", "K1");
        // PosData names the card product by external id P1, which is why the fake answers the
        // products query for externalId=P1.
        var item = new ProductChoice { ItemId = "I1", Quantity = 2, PosData = "{\"ProductId\":\"P1\"}" };
        return new EvraVikProxyOrderIntegration(new RecordingEventWorker(), NullLoggerFactory.Instance)
            .ActivateCard("C1", [item], [], config, "s1");
    }

    [Fact]
    public async Task Activate_card_adds_the_products_pays_the_net_amount_completes_and_reads_the_balance()
    {
        using var server = CardSystem("[{\"productId\":11}]");

        var reply = await Activate(server);

        // Login comes first, and the payment, completion and balance calls all reuse the
        // transaction id 5 that the create call returned.
        Assert.Equal(["POST /api/login", "GET /api/products?externalId=P1", "POST /api/transactions", "POST /api/transactions/5/payments",
            "POST /api/transactions/5/complete", "GET /api/cards/C1/balance"], server.Requests.Select(r => $"{r.Method} {r.PathAndQuery}"));
        var adjustment = JsonNode.Parse(server.Requests[2].Body)!["adjustments"]![0]!;
        Assert.Equal((11, 2, "C1"), ((int)adjustment["productId"]!, (int)adjustment["quantity"]!, (string)adjustment["cardNumber"]!));
        var payment = JsonNode.Parse(server.Requests[3].Body)!;
        Assert.Equal(("Cash", 12.5m), ((string)payment["type"]!, (decimal)payment["amount"]!));
        // The expected 25 for a balance of 25.9 shows that the fraction is dropped rather than
        // rounded.
        Assert.Equal(("5", "Ann", 25, 7), (reply.TransactionId, reply.CardDetails.CustomerName, reply.CardDetails.TotalBalance, reply.CardDetails.TotalGamesBalance));
    }

    [Theory]
    [InlineData("[]", "No product found")]
    [InlineData("[{\"productId\":11},{\"productId\":12}]", "Multiple products found")]
    public async Task Activate_card_needs_exactly_one_card_product_per_item(string products, string error)
    {
        using var server = CardSystem(products);

        var thrown = await Assert.ThrowsAsync<Exception>(() => Activate(server));

        Assert.StartsWith(error, thrown.Message);
        // An empty or two-entry product list fails before any transaction request is sent.
        Assert.DoesNotContain(server.Requests, r => r.PathAndQuery.StartsWith("/api/transactions"));
    }
}
