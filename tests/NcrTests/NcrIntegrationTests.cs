/*
 * Calls the service's menu, order and configuration classes directly against the shared cloud
 * fixture, with no web host. Menu fetches the catalog through NCRMenuIntegration, and several
 * tests build orders on that catalog. Validate wires an order client to a mocked webhook service,
 * so each test chooses the status the webhook reports and how long polling may last. The mapper
 * tests call NCROrderMapper's static methods on hand-built orders and compare flattened tuples of
 * the results.
 */
using Eldatec.Pos.Data.Exceptions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Moq;
using Pos.Interface.GEM;
using Pos.NCR;
using Pos.NCR.Models.Mappers;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using DayOfWeek = Pos.Sdk.Protos.DayOfWeek;

namespace NcrTests;

public class NcrIntegrationTests(NcrCloudFixture cloud) : IClassFixture<NcrCloudFixture>
{
    readonly IHttpClientFactory ncr = cloud.Http;
    readonly IPosEventWorker events = Mock.Of<IPosEventWorker>();

    async Task<PosCatalog> Menu() => (await new NCRMenuIntegration(new NCRMenuClient(ncr), events, ncr).GetMenu(cloud.Config())).Menu;

    [Fact]
    public async Task Requests_signed_with_another_secret_are_refused()
    {
        var menus = new NCRMenuIntegration(new NCRMenuClient(ncr), events, ncr);

        // A different secret key produces a signature the host refuses, and the refusal surfaces
        // as an SdkException.
        var error = await Assert.ThrowsAsync<SdkException>(() => menus.GetMenu(cloud.Config(secretKey: "secret-2")));

        Assert.Contains("Invalid signature", error.Message);
    }

    [Fact]
    public async Task Menu_maps_into_catalog()
    {
        var menu = await Menu();

        var category = Assert.Single(menu.Categories);
        Assert.Equal(["qc-1", "si-burger"], category.MenuItemIds);
        // Slot times are minutes from midnight, so 1320 to 1439 is 22:00 to 23:59, 0 to 120 is
        // 00:00 to 02:00, and 660 is 11:00.
        Assert.Equal([(DayOfWeek.Friday, 1320, 1439), (DayOfWeek.Saturday, 0, 120), (DayOfWeek.Monday, 660, 1439)],
            category.Availability.TimeSlots.Select(s => (s.StartDayOfWeek.Value, s.StartMinutes, s.EndMinutes)));

        var items = menu.MenuItems.ToDictionary(i => i.Id);
        // Prices are in cents, so 500 is 5.00, and the calorie value is kept as text.
        Assert.Equal((500, false, "650"), (items["si-burger"].Price, items["si-burger"].IsModifier, items["si-burger"].CalorieText));
        Assert.Equal([DayOfWeek.Sunday, DayOfWeek.Saturday], items["si-burger"].Availability.TimeSlots.Select(s => s.StartDayOfWeek.Value));
        var cheese = Assert.Single(items["si-burger"].ItemModifierOverrides);
        Assert.Equal(("si-cheese", true, 1), (cheese.ModifierMenuItemId, cheese.IsDefault, cheese.MaxQuantity));
        Assert.True(items["si-cheese"].IsModifier);
        Assert.Equal(250, items["si-fries"].Price);

        var toppings = Assert.Single(menu.ModifierGroups);
        Assert.Equal((3, 0, 1, 2), (toppings.MaxAggregateCount, toppings.MinAggregateCount, toppings.FreeModifierCount, toppings.MaximumDistinctModifiers));
        Assert.Equal([("si-cheese", 50, 1), ("si-bacon", 100, 1)], toppings.Modifiers.Select(m => (m.MenuItemId, m.Price, m.MaxQuantity)));
        Assert.Equal([ModifierCodeBehavior.Remove, ModifierCodeBehavior.Enable], menu.ModifierCodes.Select(c => c.ModifierCodeBehavior));

        var combo = Assert.Single(menu.Combos);
        Assert.Equal(("77", 799), (combo.PosData, combo.BasePrice));
        Assert.Equal(["qc-1-c1", "qc-1-c2"], combo.MenuComboComponentIds);
        var side = menu.ComboComponents.Single(c => c.Id == "qc-1-c2");
        // In the side component, fries are the default choice at no extra price, and bacon costs
        // 75 more.
        Assert.Equal([("si-fries", 0, true), ("si-bacon", 75, false)], side.Choices.Select(c => (c.MenuItemId, c.Price, c.IsDefault)));
    }

    [Fact]
    public async Task Order_maps_lines_modifiers_combos_promotions_and_payments()
    {
        var menu = new PosReadOnlyMenu(await Menu());
        var burger = new ProductChoice { ItemId = "si-burger", Quantity = 1, SpecialRequests = "no pickles", Discounts = { new OrderDiscount { DiscountId = "D1" } } };
        burger.OptionChoices.Add(new OptionChoice { ItemId = "si-cheese", OptionGroupId = "lg-top", Quantity = 1 });
        // The two bacon ordered as one choice become two P-400 lines, each with a unit price of
        // 1.0.
        burger.OptionChoices.Add(new OptionChoice { ItemId = "si-bacon", OptionGroupId = "lg-top", Quantity = 2 });
        burger.OptionChoices.Add(new OptionChoice { ItemId = "si-cheese", OptionGroupId = "lg-top", ModifierCodeSelection = new OptionChoiceModifierCode { ModifierCodeId = "NO" } });
        var order = new PosOrder { ExternalOrderType = "Pickup", ExternalOrderChannel = "Web", Items = { burger }, Rewards = { new OrderReward { RedeemedAmount = 250 } } };
        // The combo's fries selection becomes the last cart line, P-200 at 2.5, after the burger's
        // modifier lines.
        order.ComboSelections.Add(new ComboSelection { ComboId = "qc-1", ComoboComponentSelection = { new ComboComponentSelection { ItemSelection = new ProductChoice { ItemId = "si-fries", Quantity = 1 } } } });

        // The arguments after the menu are the status, OPEN-1 (which appears below as the COMP
        // promotion), the customer identity, an order-level D2 discount and an empty
        // configuration.
        var cart = NCROrderMapper.MapNCRCart(order, menu, "ReadyForValidation", "OPEN-1", new OrderIdentity { Name = "Ann Lee" },
            [new OrderDiscount { DiscountId = "D2" }], new NCRIntegrationConfiguration());

        // The RECIPE default cheese without a code is left out; the "No" cheese is kept.
        Assert.Equal([("P-100", "", null, 5.0), ("P-400", "", "TOP", 1.0), ("P-400", "", "TOP", 1.0), ("P-300", "NO", "TOP", 0.5), ("P-200", "", null, 2.5)],
            cart.OrderLines.Select(l => (l.ProductId.Value, l.ModifierCode, l.LinkGroupCode, l.UnitPrice)));
        var (burgerLine, friesLine) = (cart.OrderLines[0], cart.OrderLines[4]);
        // The range 1..4 excludes its end, so elements 1 to 3, the burger's modifier lines, must
        // each name the burger line as parent.
        Assert.All(cart.OrderLines[1..4], l => Assert.Equal(burgerLine.LineId, l.ParentLineId));
        Assert.Equal("no pickles", Assert.Single(burgerLine.Notes).value);
        // D1 is an item promotion on the burger line. The combo id 77 is tied to the fries line
        // with "combo" as supporting data. OPEN-1 is a comp of 2.5, matching the reward's 250 in
        // cents, that covers both lines. D2 is an order-level promotion with no lines.
        Assert.Equal([("D1", "PROMO", "ITEM", 0.0, "", burgerLine.LineId), ("77", "PROMO", "ITEM", 0.0, "combo", friesLine.LineId),
                ("OPEN-1", "COMP", "ITEM", 2.5, "", $"{burgerLine.LineId},{friesLine.LineId}"), ("D2", "PROMO", "ORDER", 0.0, "", "")],
            cart.Promotions.Select(p => (p.ReferenceId, p.Adjustment.Type, p.Adjustment.Level, p.Amount, p.SupportingData, string.Join(",", p.OrderLineGroups.Single().OrderLineIds))));
        Assert.Equal(("Ann", "Lee", "Pickup"), (cart.customer.FirstName, cart.customer.LastName, cart.fulfillment.Type));

        // Only the card payment is returned for these two inputs. Its 1234 cents become 12.34, and
        // its gratuity of 2.0 matches the order tip of 200, not the payment's own tip of 100.
        var payments = NCROrderMapper.OrderPayments([new OrderPayment { PaymentIntegrationId = "payment-integration-pay-counter", PreTipTotal = 900 },
            new OrderPayment { PaymentIntegrationId = "card", PreTipTotal = 1234, Tip = 100, TransactionId = "tx-1" }], new OrderTip { Amount = 200 }, "TENDER-7");
        var payment = Assert.Single(payments);
        Assert.Equal((12.34, 2.0, "tx-1", "TENDER-7"), (payment.Amount, payment.Gratuity, payment.ReferenceId, payment.SubType));
    }

    [Fact]
    public void Order_tip_is_carried_once_over_several_payments()
    {
        var payments = NCROrderMapper.OrderPayments([new OrderPayment { PaymentIntegrationId = "card", PreTipTotal = 1000, TransactionId = "tx-1" },
            new OrderPayment { PaymentIntegrationId = "card", PreTipTotal = 500, TransactionId = "tx-2" }], new OrderTip { Amount = 300 }, "");

        // The 300 order tip appears once across the two payments, so the gratuities total 3.0.
        Assert.Equal(3.0, payments.Sum(p => p.Gratuity));
    }

    /// <summary>
    /// The mocked webhook returns a record with the given toStatus, or null when webhookStatus is
    /// null. A 10 ms polling delay keeps the polling tests short. The flag chooses between
    /// UpdateOrder and ValidateOrder.
    /// </summary>
    async Task<ValidateOrderReply> Validate(string? webhookStatus, int pollingTimeoutInSeconds, bool update = false, string item = "si-burger", string enterpriseUnit = "eu-1")
    {
        var webhooks = new Mock<IPosWebhookService>();
        webhooks.Setup(w => w.GetWebhookOrderRecordStatusAsync(It.IsAny<WebhookOrderStatusRequest>()))
            .ReturnsAsync(webhookStatus == null ? null : new WebhookOrderStatusReply { Attributes = { ["toStatus"] = webhookStatus } });
        var client = new NCROrderClient(webhooks.Object, new WebhookConfig { PollingTimeoutInSeconds = pollingTimeoutInSeconds, OrderStatusPollingDelayInMilliSeconds = 10 },
            NullLogger<NCROrderClient>.Instance, ncr);
        var integration = new NCROrderIntegration(client, events);
        var order = new PosOrder { ExternalOrderType = "Pickup", ExternalOrderChannel = "Web", Items = { new ProductChoice { ItemId = item, Quantity = 1 } } };
        var menu = new PosReadOnlyMenu(await Menu());
        var config = cloud.Config(enterpriseUnit: enterpriseUnit);
        // UpdateOrder's totals are wrapped in a ValidateOrderReply, so both paths return the same
        // type.
        return update
            ? new ValidateOrderReply { Totals = (await integration.UpdateOrder("", order, null, new OrderIdentity(), menu, config, "s-1")).Totals }
            : await integration.ValidateOrder("", order, null, null, new OrderIdentity(), menu, config, [], null, "s-1");
    }

    [Fact]
    public async Task Update_prices_the_order_once_the_webhook_reports_it_validated()
    {
        var totals = (await Validate("Validated", 30, update: true)).Totals;

        // In cents: 500 subtotal plus 10% tax of 50 makes 550.
        Assert.Equal((550, 50, 500), (totals.Total, totals.Tax, totals.Subtotal));
    }

    [Fact]
    public async Task Without_webhook_the_order_is_read_directly_and_an_error_status_ends_polling()
    {
        // With no webhook record, the order is read from the cloud host. Under enterprise unit
        // eu-2, that read gives the site-offline error.
        var error = await Assert.ThrowsAsync<SdkException>(() => Validate(null, 6, enterpriseUnit: "eu-2"));

        Assert.Equal("Site eu-2 is offline", error.Message);
    }

    [Fact]
    public async Task Polling_times_out_while_the_webhook_reports_no_final_status()
    {
        // OrderReceived never counts as final, so polling runs out within the one-second limit and
        // fails with the timeout message.
        var error = await Assert.ThrowsAsync<OrderPosPassthroughException>(() => Validate("OrderReceived", 1));

        Assert.Equal("Request to calculate order timed out.", error.Message);
    }

    [Fact]
    public async Task Lines_refused_by_NCR_fail_validation()
    {
        var error = await Assert.ThrowsAsync<SdkException>(() => Validate("Validated", 30, item: "si-bacon"));

        // The refused line's product id and name are joined with no separator in the error text.
        Assert.Equal("P-400Bacon is not available", error.Message);
    }

    [Theory]
    [InlineData("", "Dinner", "NCR Organization is required")]
    [InlineData("org-1", "dinner-menu", "No menu named 'dinner-menu' found. Options are Lunch, Dinner")]
    [InlineData("org-1", "", "No Menu Name defined, but multiple menus have been found. Options are Lunch, Dinner")]
    [InlineData("org-1", "Dinner", null)]
    public async Task Config_check_reports_validation_errors(string organization, string menuName, string? expected)
    {
        // Only the self-host URL is set up on the mock, and the environment is supplied as
        // Development.
        var sdkConfig = Mock.Of<IPosSdkConfigService>(s => s.GetSelfHostUrl() == "http://127.0.0.1:5080");
        var settings = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["ASPNETCORE_ENVIRONMENT"] = "Development" }).Build();
        var interactor = new NCRConfigInteractor(new NCRMenuClient(ncr), new NCRWebhookClient(ncr), events, sdkConfig, settings, null!);

        var reply = await interactor.CheckIntegrationConfiguration(cloud.Config(menuName: menuName, organization: organization));

        Assert.Equal(expected == null, reply.IsValid);
        // A valid config reports no errors at all, and an invalid one reports exactly the expected
        // message.
        Assert.Equal(expected == null ? Array.Empty<string>() : [expected], reply.ValidationErrors);
    }
}
