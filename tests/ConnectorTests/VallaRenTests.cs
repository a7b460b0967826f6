/*
 * Tests the price step of the SUS order connector using fixed ticket metadata and a transport that
 * returns one scripted reply. Validate sends a PriceOrder for two garlic-bread items at table tent
 * 12. The tests parse the sent message back with the connector's own parser and mappers, check the
 * totals taken from a PricedOrder reply, and check that bad replies throw. The last test parses
 * three menu lines and reads one product price.
 */
using System.Text;
using System.Text.Json;
using Pos.Sdk.Protos;
using POS.VallaRen.Models;
using POS.VallaRen.Models.Menu;
using POS.VallaRen.Services;

namespace ConnectorTests;

public class VallaRenTests
{
    /// <summary>
    /// A fixed ticket id, date and time let the sent ORDER fields be compared exactly.
    /// </summary>
    private sealed class FixedMetadata : ISusOrderMetadataService
    {
        public string CreateTicketGuid() => "TICKET1";
        public string GetOrderDate() => "20250602";
        public string GetOrderTime() => "1430";
    }

    /// <summary>Answers every SUS message with one fixed reply and keeps what was sent.</summary>
    private sealed class ScriptedTransport(string reply) : ISusOrderTransportService
    {
        public List<string> Sent { get; } = new();

        public Task<string> SendMessage(VallaRenIntegrationConfiguration integrationConfig, string message, string title, string sessionId, string orderId)
        {
            Sent.Add(message);
            return Task.FromResult(reply);
        }
    }

    /// <summary>
    /// Builds an element of count pipe-separated fields in which only the listed indices are filled
    /// and the rest stay empty; ORDER uses 60 fields and ITEM uses 46.
    /// </summary>
    private static string Element(string label, int count, Dictionary<int, string> values) =>
        $"!{label}|" + string.Join("|", Enumerable.Range(0, count).Select(i => values.GetValueOrDefault(i, ""))) + "|";

    /// <summary>
    /// ORDER field 20 carries the tax of 80 and fields 21 to 25 are -1. ITEM field 14 takes the
    /// given price and field 15 holds 1099, the subtotal the first test expects.
    /// </summary>
    private static string PricedOrder(string itemPrice) => "MSGTYPE|PricedOrder" +
        Element("ORDER", 60, new() { [13] = "1430", [15] = "1430", [20] = "80", [21] = "-1", [22] = "-1", [23] = "-1", [24] = "-1", [25] = "-1" }) +
        Element("ITEM", 46, new() { [14] = itemPrice, [15] = "1099" }) + "!";

    private static PosOrder GarlicBread()
    {
        // These menu records are what the connector turns into the fixed-width class and size
        // codes, such as S and L in the first test.
        var posData = new SyreBexMenuItemPosData(
            new VallaRenPRODRecord { RecordId = "PROD020001", ClassId = "002", Description = "Garlic Bread" },
            new VallaRenCLSSRecord { Description = "Sides" },
            new List<VallaRenMPRCRecord>(), null, new VallaRenSizeRecord { Description = "Large" });
        var order = new PosOrder();
        order.Items.Add(new ProductChoice { ItemId = "PROD020001", Quantity = 2, FinalPrice = 1099, PosData = JsonSerializer.Serialize(posData) });
        return order;
    }

    private static Task<ValidateOrderReply> Validate(ScriptedTransport transport, PosOrder? order = null) =>
        new SusOrderService(new RecordingEventWorker(), transport, new FixedMetadata())
            .CreateOrder(new VallaRenIntegrationConfiguration { StoreID = "S1" }, order ?? GarlicBread(), new OrderTip(),
                new OrderIdentity { TableTent = "12" }, [], null, "s1");

    [Fact]
    public async Task Price_order_message_carries_header_order_and_item_and_the_priced_reply_gives_totals()
    {
        var reply = PricedOrder("1099");
        var transport = new ScriptedTransport(reply);

        var result = await Validate(transport);

        var sent = Assert.Single(transport.Sent);
        Assert.StartsWith("MSGTYPE|PriceOrder!HEADER|2.2|S1||!ORDER|", sent);
        // The message ends with an END line, which marks the end of one message on the connection.
        Assert.EndsWith("|!\nEND\n", sent);
        var elements = new SusMessageParser().Parse(sent, "PriceOrder").elements;
        Assert.Equal(["HEADER", "ORDER", "ITEM"], elements.Select(e => e.label));
        var order = VallaRenOrderResponseMapper.ParseOrder(elements[1].values);
        // Instructions carry the table tent behind a kiosk prefix, and the date and due time come
        // from FixedMetadata.
        Assert.Equal(("TICKET1", "KIOSK-TENT# 12", "1", "20250602", "1430"), (order.TicketGUID, order.Instructions, order.NumItems, order.OrderDate, order.DueTime));
        var item = VallaRenOrderResponseMapper.ParseItem(elements[2].values);
        // Codes keep their padding: class, size and type are two characters wide and each topping
        // slot is four.
        Assert.Equal(("2", "W", "S ", "L ", "  ", "GB  ", "1099"), (item.Qty, item.Half, item.Class, item.Size, item.Type, item.Topping, item.NPPrice));

        // The total of 1179 is the subtotal 1099 plus the tax 80 from ORDER field 20.
        Assert.Equal((80, 1099, 1179), (result.Totals.Tax, result.Totals.Subtotal, result.Totals.Total));
        // The order id is the whole priced reply, encoded as Base64.
        Assert.Equal(reply, Encoding.UTF8.GetString(Convert.FromBase64String(result.OrderId)));
    }

    [Fact]
    public async Task Price_order_uses_the_default_size_when_the_selected_size_is_the_default_option()
    {
        var order = GarlicBread();
        // A size option marked IsDefault must still produce the Large size code.
        var sizePosData = new SyreBexModifierPosData(null, null, new VallaRenSizeRecord { Description = "Large" },
            [new VallaRenModifierRecord { ModifierGroupId = "size-002-PROD020001", ModifierId = "SIZE01001", IsDefault = true }]);
        order.Items[0].OptionChoices.Add(new OptionChoice { ItemId = "SIZE01001", OptionGroupId = "size-002-PROD020001", Quantity = 1, PosData = JsonSerializer.Serialize(sizePosData) });
        var transport = new ScriptedTransport(PricedOrder("1099"));

        await Validate(transport, order);

        var item = VallaRenOrderResponseMapper.ParseItem(new SusMessageParser().Parse(Assert.Single(transport.Sent), "PriceOrder").elements[2].values);
        Assert.Equal("L ", item.Size);
    }

    [Theory]
    [InlineData("-1", "Invalid item")]
    [InlineData(null, "unexpected message")]
    public async Task Price_order_rejects_an_unpriced_item_or_another_reply(string itemPrice, string error)
    {
        // A null price selects a Status reply; a price of -1 in ITEM field 14 marks an item the
        // server could not price.
        var reply = itemPrice == null ? "MSGTYPE|Status!STATUS|-1|1|Store closed|!" : PricedOrder(itemPrice);

        var thrown = await Assert.ThrowsAnyAsync<Exception>(() => Validate(new ScriptedTransport(reply)));

        Assert.Contains(error, thrown.Message);
    }

    [Fact]
    public void Menu_price_keeps_the_cent_of_a_price_stored_just_below_it()
    {
        var catalog = new MenuParserService([
            "A||CLSS002||002||SIDES|2|Y|Y|S|Y|N|Sides|Sides",
            "A||PROD020001|002|||GARLIC BREAD|3|2|0|0|N|Y||Garlic bread|Garlic Bread",
            "A||MPRC0004|||||002|000|020|000|000||01||||||4.35|N||1",
        ]).ParseMenu();

        // The MPRC price 4.35 must give 435 cents, whereas truncating a double stored just below
        // 4.35 after multiplying by 100 would give 434.
        Assert.Equal(435, catalog.MenuItems.Single(i => i.Id == "PROD020001").Price);
    }
}
