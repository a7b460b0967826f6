/*
 * Tests order validation against a FakePosServer that stands in for the register's HTTP API, where
 * every answer is a JSON envelope whose Data holds the payload. The first test checks the XML
 * built from a two-unit item with one modifier and a coupon, then the totals read from a priced
 * transaction. The second test checks that a register error is thrown with the register's message.
 * Order and Service build the same inputs for both tests.
 */
using System.Text;
using System.Xml.Linq;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Pos.PixelPoint.Core.Models;
using Pos.PixelPoint.Core.Services;
using Pos.Sdk.Protos;

namespace ConnectorTests;

public class PixelPointOrderTests
{
    private sealed class PlainHttpClientFactory : IHttpClientFactory
    {
        /// <summary>
        /// Returns a new HttpClient for every name, so the service can call the fake server
        /// directly.
        /// </summary>
        public HttpClient CreateClient(string name) => new();
    }

    /// <summary>
    /// Two items at 5.00 plus a -1.75 coupon, with tax 0.80 on 10.00, give the cent totals the
    /// first test expects: 1000 subtotal, 80 tax, 1080 total and 175 discount.
    /// </summary>
    private const string PricedTransaction =
        "<Response><ErrorNum>0</ErrorNum><Transaction><ReferenceId>777</ReferenceId><TransNumber>5</TransNumber>" +
        "<FinalTotal>10.80</FinalTotal><NetTotal>8.25</NetTotal><Tax1>0.80</Tax1><Taxable1>10.00</Taxable1><TotalTip>0</TotalTip>" +
        "<Items><Item><CostEach>5.00</CostEach><Descript>Burger</Descript><ProdCode>101</ProdCode><Quantity>2</Quantity><ApplyTax1>1</ApplyTax1></Item>" +
        "<Item><CostEach>-1.75</CostEach><Descript>Coupon</Descript><ProdCode>55</ProdCode><Quantity>1</Quantity></Item></Items></Transaction></Response>";

    private static string Reply(object data) => JsonConvert.SerializeObject(new { StatusCode = 200, Message = "", Data = data });

    private static PixelPointOrderService Service() => new(new RecordingEventWorker(), new PlainHttpClientFactory(),
        new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["PixelPoint:DbConnectionString"] = "Server=pp" }).Build());

    private static PosOrder Order()
    {
        const string posData = "{\"Id\":\"x\",\"ComboItemIds\":[],\"IsFixedPriceCombo\":false}";
        var item = new ProductChoice { ItemId = "101", Quantity = 2, PosData = posData };
        item.OptionChoices.Add(new OptionChoice { ItemId = "mod-201", OptionGroupId = "g", Quantity = 1, PosData = posData });
        var order = new PosOrder { ExternalOrderType = "4" };
        order.Items.Add(item);
        return order;
    }

    [Fact]
    public async Task Validate_sends_xml_without_zero_elements_and_reads_the_priced_transaction()
    {
        // RequestToDb answers the tax-name lookup (GST at rate 8). Every other path, including
        // RequestToPos, gets the priced transaction.
        using var server = new FakePosServer(r => r.PathAndQuery == "/api/RequestToDb"
            ? (200, Reply(new[] { new { TaxDes1 = "GST", TaxRate1 = 8.0 } }))
            : (200, Reply(PricedTransaction)));
        var config = new PixelPointIntegrationConfiguration { Ip = "127.0.0.1", Port = new Uri(server.BaseUrl).Port };

        var reply = await Service().CreateOrder(config, Order(), new OrderTip(), new OrderIdentity { Name = "Ann Lee" },
            [new OrderDiscount { DiscountId = "55" }], null, "s1");

        var request = server.Requests.First(r => r.PathAndQuery == "/api/RequestToPos");
        // The body is a JSON string that wraps the XML, so it is deserialized before the XML is
        // parsed.
        var xml = XDocument.Parse(JsonConvert.DeserializeObject<string>(request.Body)!);
        Assert.Equal("3", xml.Root!.Element("RequestType")!.Value);
        var transaction = xml.Root.Element("Transaction")!;
        Assert.Equal("4", transaction.Element("SaleTypeNum")!.Value);
        Assert.Equal("Customer Name: Ann Lee", Encoding.UTF8.GetString(Convert.FromBase64String(transaction.Element("CustomRecFooter")!.Value)));
        var items = transaction.Element("Items")!.Elements("Item").ToList();
        // No element may hold the value 0, so zero-valued fields are left out of the XML.
        Assert.DoesNotContain(items.SelectMany(i => i.Elements()), e => e.Value == "0");
        // Modifier mod-201 becomes product 201 with item id 2 under parent 1, and its quantity 2
        // follows the parent line rather than its own 1.
        Assert.Equal("ProdNum=201 Quantity=2 ItemId=2 ParentId=1 AnswerId=-1 AnswerPrice=1",
            string.Join(" ", items[1].Elements().Select(e => $"{e.Name}={e.Value}")));
        Assert.Equal("CouponNum=55", string.Join(" ", items[2].Elements().Select(e => $"{e.Name}={e.Value}")));

        Assert.Equal("777", reply.OrderId);
        // Amounts are in cents: 0.80 becomes 80, and the coupon's -1.75 appears as a positive
        // discount of 175.
        Assert.Equal((80, 1000, 1080, 175), (reply.Totals.Tax, reply.Totals.Subtotal, reply.Totals.Total, reply.Totals.Discounts));
        var tax = Assert.Single(reply.Totals.Taxes);
        Assert.Equal(("1", "GST", 80, 1000), (tax.TaxId, tax.Label, tax.Amount, tax.Total));
        var line = Assert.Single(reply.LineItems);
        Assert.Equal(("101", "Burger", 80), (line.ItemId, line.ItemName, line.Taxes.Single().Amount));
    }

    [Fact]
    public async Task Validate_throws_the_register_message_when_it_reports_an_error()
    {
        using var server = new FakePosServer(_ => (200, Reply(
            "<Response><ErrorNum>-1</ErrorNum><Exception><Class>Sale</Class><Message>Product 101 is not for sale</Message></Exception></Response>")));
        var config = new PixelPointIntegrationConfiguration { Ip = "127.0.0.1", Port = new Uri(server.BaseUrl).Port };

        var error = await Assert.ThrowsAsync<Exception>(() =>
            Service().CreateOrder(config, Order(), new OrderTip(), new OrderIdentity(), [], null, "s1"));

        // When ErrorNum is -1, the Message inside Exception is thrown unchanged.
        Assert.Equal("Product 101 is not for sale", error.Message);
    }
}
