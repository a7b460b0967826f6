/*
 * Pins how the NCR in-store mapper turns a PosOrder into an NCR cart and a payment list, and how
 * the proxy integration posts an order for validation and reads its totals back. The mapper cases
 * call the static NCROrderMapper methods directly on hand-built orders. The last case runs
 * ValidateOrder against a FakePosServer, which records each request and answers every one with the
 * same JSON body.
 */
using Pos.NCR.InStore.Core.Models.Mappers;
using Pos.NCR.InStore.Core.ProxyIntegration;
using Pos.Sdk.Protos;
using PosProxy.Config.Protos;

namespace ConnectorTests;

public class NcrInStoreMapperTests
{
    [Fact]
    public void Cart_splits_units_drops_recipe_defaults_and_numbers_lines_and_promotions_together()
    {
        // Quantity 2 makes the mapper emit one parent line per unit. FinalPrice is in cents, so
        // 1250 shows up as UnitPrice 12.5.
        var item = new ProductChoice
        {
            ItemId = "I1", Quantity = 2, FinalPrice = 1250, SpecialRequests = "no ice",
            PosData = "{\"ProductId\":\"P1\",\"DefaultOptions\":[{\"linkGroupId\":\"G1\",\"salesItemId\":\"M1\",\"defaultReason\":\"RECIPE\"}]}",
        };
        item.Discounts.Add(new OrderDiscount { DiscountId = "D1" });
        // M1 in G1 matches the RECIPE default listed in the item's PosData, so it gets no line of
        // its own. M2 is not a default and does get a line.
        item.OptionChoices.Add(new OptionChoice { ItemId = "M1", OptionGroupId = "G1", Quantity = 1 });
        item.OptionChoices.Add(new OptionChoice
        {
            ItemId = "M2", OptionGroupId = "G1", Quantity = 1,
            PosData = "{\"ProductId\":\"P2\",\"SourceLinkGroupCode\":\"LG\"}",
            ModifierCodeSelection = new OptionChoiceModifierCode { ModifierCodeId = "EXTRA" },
        });
        var order = new PosOrder { ExternalOrderType = "Pickup" };
        order.Items.Add(item);

        // C9 is passed in as an order-level discount and ends up as an ORDER promotion with no
        // order lines.
        var cart = NCROrderMapper.MapNCRCart(order, "ReadyForValidation", "OPEN1",
            new OrderIdentity { OrderIdPrefix = "K", OrderToken = "77" }, [new OrderDiscount { DiscountId = "C9" }]);

        // The customer's first name joins prefix and token, K plus 77; the last name is the fixed
        // Guest.
        Assert.Equal(("K77", "Guest", "Pickup", "ReadyForValidation"), (cart.customer.FirstName, cart.customer.LastName, cart.fulfillment.Type, cart.Status));
        // Lines and promotions share one counter. Unit 1 is orderline-1, its D1 promotion is 2 and
        // M2 is 3. Unit 2 repeats this as 4, 5 and 6, and C9 takes 7.
        Assert.Equal(["orderline-1", "orderline-3", "orderline-4", "orderline-6"], cart.OrderLines.Select(l => l.LineId));
        var parent = cart.OrderLines[0];
        Assert.Equal(("P1", 12.5, "no ice", (string)null), (parent.ProductId.Value, parent.UnitPrice, parent.Notes.Single().value, parent.ParentLineId));
        var modifier = cart.OrderLines[1];
        // The modifier line points at its parent's line id and carries the source link group and
        // modifier code, but its unit price is 0.
        Assert.Equal(("P2", "orderline-1", "LG", "EXTRA", 0d), (modifier.ProductId.Value, modifier.ParentLineId, modifier.LinkGroupCode, modifier.ModifierCode, modifier.UnitPrice));
        Assert.Equal(["D1/ITEM/orderline-1", "D1/ITEM/orderline-4", "C9/ORDER/"],
            cart.Promotions.Select(p => $"{p.ReferenceId}/{p.Adjustment.Level}/{string.Join(",", p.OrderLineGroups.Single().OrderLineIds)}"));
        Assert.Equal(["orderline-2", "orderline-5", "orderline-7"], cart.Promotions.Select(p => p.LineId));
    }

    [Fact]
    public void An_item_without_pos_data_maps_to_a_line_without_product()
    {
        var order = new PosOrder { ExternalOrderType = "Pickup" };
        order.Items.Add(new ProductChoice { ItemId = "I1", Quantity = 1, FinalPrice = 100 });

        var cart = NCROrderMapper.MapNCRCart(order, "ReadyForValidation", "OPEN1", new OrderIdentity(), []);

        // Without PosData there is no ProductId to read, yet the line is still made.
        Assert.Null(Assert.Single(cart.OrderLines).ProductId.Value);
    }

    [Fact]
    public void Payments_leave_out_cash_and_counter_and_carry_the_order_tip()
    {
        var payments = new[]
        {
            new OrderPayment { PaymentIntegrationId = "payment-integration-cash", PreTipTotal = 500 },
            new OrderPayment { PaymentIntegrationId = "card", PreTipTotal = 2050, Tip = 100, TransactionId = "T1" },
        };

        // Only the card payment is kept. Its PreTipTotal of 2050 cents becomes 20.5, and its
        // gratuity is the order tip of 300 cents, 3.0, not the payment's own Tip of 100.
        var mapped = Assert.Single(NCROrderMapper.OrderPayments(payments, new OrderTip { Amount = 300 }, ""));

        Assert.Equal((20.5, 3.0, "T1", "Prepaid"), (mapped.Amount, mapped.Gratuity, mapped.ReferenceId, mapped.SubType));
        // With the cash payment alone nothing is left, and the result is null rather than an empty
        // list.
        Assert.Null(NCROrderMapper.OrderPayments(payments.Take(1), new OrderTip(), "EXT"));
    }

    [Fact]
    public void Order_tip_is_carried_once_over_several_payments()
    {
        var payments = new[]
        {
            new OrderPayment { PaymentIntegrationId = "card", PreTipTotal = 1000, TransactionId = "T1" },
            new OrderPayment { PaymentIntegrationId = "card", PreTipTotal = 500, TransactionId = "T2" },
        };

        var mapped = NCROrderMapper.OrderPayments(payments, new OrderTip { Amount = 300 }, "");

        // Over two card payments, the 300-cent order tip is counted once in total, not once per
        // payment.
        Assert.Equal(3.0, mapped.Sum(p => p.Gratuity));
    }

    [Fact]
    public async Task Validate_posts_a_signed_order_and_counts_matched_discounts_apart_from_rewards()
    {
        // The reply gives amounts in units; the test expects them back in cents.
        using var server = new FakePosServer(_ => (200,
            "{\"Taxes\":[{\"amount\":1.60}],\"Totals\":[{\"Type\":\"Net\",\"Value\":20.00}],\"fees\":[{\"type\":\"Delivery\",\"amount\":1.00}]," +
            "\"Promotions\":[{\"ReferenceId\":\"C9\",\"Amount\":2.00,\"SupportingData\":\"\"},{\"ReferenceId\":\"X\",\"Amount\":3.00,\"SupportingData\":\"\"}]," +
            "\"AdditionalReferenceIds\":{\"alohaCheckId\":\"CHK1\"}}"));
        var config = new ProxyConfiguration();
        foreach (var (key, value) in new[] { ("Organization", "org"), ("EnterpriseUnit", "eu"), ("SharedKey", "shared"), ("SecretKey", "secret"),
                     ("authenticationBaseUrl", server.BaseUrl), ("handlerId", "h1"), ("orderBaseUrl", server.BaseUrl) })
            config.PosConfig.Add(key, value);
        var order = new PosOrder { ExternalOrderType = "Pickup" };
        order.Items.Add(new ProductChoice { ItemId = "I1", Quantity = 1, FinalPrice = 2000, PosData = "{\"ProductId\":\"P1\"}" });
        order.Discounts.Add(new OrderDiscount { DiscountId = "C9", Flat = 200 });

        var reply = await new NCRInStoreProxyOrderIntegration(new RecordingEventWorker())
            .ValidateOrder(order, new OrderIdentity(), config, order.Discounts, "s1");

        var request = Assert.Single(server.Requests);
        // A single POST to /orders carries the Organization and EnterpriseUnit values from
        // PosConfig as headers. Its authorization header starts with AccessKey and the SharedKey.
        Assert.Equal(("POST", "/orders", "org", "eu"), (request.Method, request.PathAndQuery, request.Headers["nep-organization"], request.Headers["nep-enterprise-unit"]));
        Assert.StartsWith("AccessKey shared:", request.Headers["authorization"]);
        Assert.Equal("CHK1", reply.OrderId);
        // C9 matches an order discount, so its 2.00 counts as Discounts 200, while X matches none
        // and counts as Rewards 300. The Delivery fee of 1.00 becomes ServiceCharge 100, and the
        // Net total of 20.00 becomes Total 2000.
        Assert.Equal((160, 2000, 200, 300, 100, 2240),
            (reply.Totals.Tax, reply.Totals.Total, reply.Totals.Discounts, reply.Totals.Rewards, reply.Totals.ServiceCharge, reply.Totals.Subtotal));
    }
}
