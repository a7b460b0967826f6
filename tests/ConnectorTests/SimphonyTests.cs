/*
 * Runs the Mulesoft and Simphony Gen2 integrations against the same fake server and pins how each
 * builds the check calculator request and reads totals, taxes and check numbers back. Server
 * answers HEAD with 200, GET with an empty JSON array, /checks/calculator with CalculatorReply,
 * and any other request with the body a case passes in. Config and Order build the shared
 * PosConfig and a one-item order with a condiment. AssertCart checks the parts of the calculator
 * request that both integrations produce alike.
 */
using Newtonsoft.Json.Linq;
using Pos.Mulesoft.Core.ProxyIntegration;
using Pos.Oracle.Simphony.Gen2.Core.ProxyIntegration;
using Pos.Sdk.Protos;
using PosProxy.Config.Protos;

namespace ConnectorTests;

/// <summary>
/// Mulesoft (PosMulesoftCore) and Simphony Gen2 (PosOracleSimphonyGen2Core) speak the same check API; a local server prices the cart.
/// </summary>
public class SimphonyTests
{
    /// <summary>
    /// Amounts come back in units. totalDue 12.345 is expected as Total 1234 cents, with the half
    /// cent dropped. The menu-item discount of -2.00 and the subtotal discount of -1.00 match
    /// Discounts 300, and added back to subtotal 10.00 they match Subtotal 1300. The VAT total of
    /// 1.5 becomes 150.
    /// </summary>
    private const string CalculatorReply =
        "{\"header\":{\"checkNumber\":0},\"menuItems\":[{\"total\":11.00,\"quantity\":1.5},{\"total\":-2.00}]," +
        "\"taxes\":[{\"taxRateId\":1,\"name\":\"VAT\",\"total\":1.5}]," +
        "\"totals\":{\"subtotal\":10.00,\"subtotalDiscountTotal\":-1.00,\"totalDue\":12.345}}";

    /// <summary>
    /// HEAD and GET are matched before the path, so a GET to /checks/calculator would get [] rather
    /// than CalculatorReply.
    /// </summary>
    private static FakePosServer Server(string checksReply) => new(r => r switch
    {
        { Method: "HEAD" } => (200, ""),
        { Method: "GET" } => (200, "[]"),
        { PathAndQuery: "/checks/calculator" } => (200, CalculatorReply),
        _ => (200, checksReply),
    });

    /// <summary>
    /// Every case gets the same five keys; extra adds the keys only some cases need, such as the
    /// secondary URL or the fiscal code settings.
    /// </summary>
    private static ProxyConfiguration Config(string baseUrl, params (string Key, string Value)[] extra)
    {
        var config = new ProxyConfiguration { PosAccessToken = "tok" };
        config.PosConfig.Add("PrimaryLocalOrderBaseUrl", baseUrl);
        config.PosConfig.Add("RevenueCenter", "7");
        config.PosConfig.Add("OrgShortName", "org");
        config.PosConfig.Add("Location", "loc");
        config.PosConfig.Add("PriceSequence", "2");
        foreach (var (key, value) in extra) config.PosConfig.Add(key, value);
        return config;
    }

    private static PosOrder Order()
    {
        // The condiment ItemId mod-201 is expected to arrive as CondimentId 201, with its quantity
        // of 2 kept.
        var item = new ProductChoice { ItemId = "101", Quantity = 1, PosData = "{\"id\":\"101\"}", FinalPrice = 1100 };
        item.OptionChoices.Add(new OptionChoice { ItemId = "mod-201", OptionGroupId = "g1", Quantity = 2 });
        // ExternalOrderType 3 is expected back as the cart's OrderTypeRef.
        var order = new PosOrder { ExternalOrderType = "3" };
        order.Items.Add(item);
        return order;
    }

    private static void AssertCart(RecordedRequest calculator)
    {
        // PosAccessToken is sent as a bearer token. RevenueCenter 7 goes into both the
        // Simphony-rvcRef header and the cart's RvcRef.
        Assert.Equal("Bearer tok", calculator.Headers["Authorization"]);
        Assert.Equal("7", calculator.Headers["Simphony-rvcRef"]);
        Assert.Equal("detect-duplicate-request", calculator.Headers["Simphony-Features"]);
        var cart = JObject.Parse(calculator.Body);
        Assert.Equal(7, (int)cart["Header"]!["RvcRef"]!);
        Assert.Equal(3, (int)cart["Header"]!["OrderTypeRef"]!);
        var menuItem = cart["MenuItems"]![0]!;
        Assert.Equal(101, (int)menuItem["MenuItemId"]!);
        // PriceSequence comes from PosConfig, not from the item.
        Assert.Equal(2, (int)menuItem["PriceSequence"]!);
        Assert.Equal(201, (int)menuItem["Condiments"]![0]!["CondimentId"]!);
        Assert.Equal(2, (int)menuItem["Condiments"]![0]!["Quantity"]!);
    }

    [Fact]
    public async Task Mulesoft_validate_maps_the_cart_and_adds_discounts_back_into_the_subtotal()
    {
        using var server = Server("{}");
        var identity = new OrderIdentity { OrderIdPrefix = "T", TableTent = "12", Name = "Ann Lee" };

        var reply = await new MulesoftProxyOrderIntegration(new RecordingEventWorker())
            .ValidateOrder(Order(), identity, Config(server.BaseUrl), [], "s1");

        var calculator = server.Requests.Single(r => r.PathAndQuery == "/checks/calculator");
        AssertCart(calculator);
        // The Mulesoft check name is K, then prefix and table tent as T12, then the name, all
        // joined by hyphens.
        Assert.Equal("K-T12-Ann Lee", (string)JObject.Parse(calculator.Body)["Header"]!["CheckName"]!);
        Assert.Equal(1234, reply.Totals.Total);
        Assert.Equal(1300, reply.Totals.Subtotal);
        Assert.Equal(300, reply.Totals.Discounts);
        var tax = Assert.Single(reply.Totals.Taxes);
        // Each tax keeps its name and its rate id as a string, with 1.5 as 150 cents.
        Assert.Equal(("VAT", "1", 150), (tax.Label, tax.TaxId, tax.Amount));
    }

    [Fact]
    public async Task Mulesoft_validate_sends_an_item_with_combo_pos_data_but_no_menu_item_ref_once()
    {
        using var server = Server("{}");
        var order = new PosOrder { ExternalOrderType = "3" };
        order.Items.Add(new ProductChoice { ItemId = "101", Quantity = 1, PosData = "[{\"ComboMealId\":\"900\"}]", FinalPrice = 1100 });

        await new MulesoftProxyOrderIntegration(new RecordingEventWorker())
            .ValidateOrder(order, new OrderIdentity(), Config(server.BaseUrl), [], "s1");

        var cart = JObject.Parse(server.Requests.Single(r => r.PathAndQuery == "/checks/calculator").Body);
        // An array PosData that names a combo meal, on a plain item, still yields exactly one menu
        // item with the item's own id.
        Assert.Equal(101, (int)Assert.Single(cart["MenuItems"]!)["MenuItemId"]!);
    }

    [Fact]
    public async Task Gen2_validate_maps_the_cart_cuts_the_check_name_and_sums_taxes()
    {
        using var server = Server("{}");
        var identity = new OrderIdentity { OrderToken = "A12", Name = "Samantha Leeworthington" };

        var reply = await new SimphonyProxyOrderIntegration(new RecordingEventWorker())
            .ValidateOrder(Order(), identity, Config(server.BaseUrl), [], "s1");

        var calculator = server.Requests.Single(r => r.PathAndQuery == "/checks/calculator");
        AssertCart(calculator);
        // Gen2 joins token and name as A12 Samantha Leeworthington and cuts the result to its
        // first 20 characters.
        Assert.Equal("A12 Samantha Leewort", (string)JObject.Parse(calculator.Body)["Header"]!["CheckName"]!);
        Assert.Equal(1234, reply.Totals.Total);
        Assert.Equal(1300, reply.Totals.Subtotal);
        Assert.Equal(300, reply.Totals.Discounts);
        // Gen2 reports tax as one sum, where Mulesoft gives a list of taxes.
        Assert.Equal(150, reply.Totals.Tax);
    }

    [Fact]
    public async Task Gen2_validate_sends_a_combo_with_single_item_components_as_main_and_side()
    {
        using var server = Server("{}");
        var combo = new ComboSelection { ComboId = "900", PosData = "900", Quantity = 2 };
        combo.ComoboComponentSelection.Add(new ComboComponentSelection { ItemSelection = new ProductChoice { ItemId = "101", Quantity = 1 } });
        combo.ComoboComponentSelection.Add(new ComboComponentSelection { ItemSelection = new ProductChoice { ItemId = "102", Quantity = 1 } });
        var order = new PosOrder { ExternalOrderType = "3" };
        order.ComboSelections.Add(combo);

        await new SimphonyProxyOrderIntegration(new RecordingEventWorker())
            .ValidateOrder(order, new OrderIdentity(), Config(server.BaseUrl), [], "s1");

        var meal = JObject.Parse(server.Requests.Single(r => r.PathAndQuery == "/checks/calculator").Body)["ComboMeals"]![0]!;
        Assert.Equal(900, (int)meal["ComboMealId"]!);
        // The first component becomes the main item and takes the combo's quantity of 2; the
        // second component becomes a side.
        Assert.Equal((101, 2), ((int)meal["MainItem"]!["MenuItemId"]!, (int)meal["MainItem"]!["Quantity"]!));
        Assert.Equal(102, (int)meal["SideItems"]![0]!["MenuItemId"]!);
    }

    [Fact]
    public async Task Gen2_validate_passes_the_pos_error_body_through()
    {
        // HEAD succeeds, so the reachability check passes, and then the calculator call fails with
        // 400.
        using var server = new FakePosServer(r => r.Method == "HEAD" ? (200, "") : (400, "menu item 101 not found"));

        var error = await Assert.ThrowsAsync<Eldatec.Pos.Data.Exceptions.OrderPosPassthroughException>(() =>
            new SimphonyProxyOrderIntegration(new RecordingEventWorker())
                .ValidateOrder(Order(), new OrderIdentity(), Config(server.BaseUrl), [], "s1"));

        Assert.Contains("menu item 101 not found", error.Message);
    }

    [Fact]
    public async Task Gen2_validate_moves_on_to_the_secondary_url_when_the_primary_refuses_the_connection()
    {
        using var server = Server("{}");
        // Binding to port 0 and stopping at once leaves a free port that nothing listens on, so
        // the primary URL refuses the connection.
        var closed = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        closed.Start();
        var closedUrl = $"http://127.0.0.1:{((System.Net.IPEndPoint)closed.LocalEndpoint).Port}";
        closed.Stop();

        var reply = await new SimphonyProxyOrderIntegration(new RecordingEventWorker())
            .ValidateOrder(Order(), new OrderIdentity(), Config(closedUrl, ("SecondaryLocalOrderBaseUrl", server.BaseUrl)), [], "s1");

        // Totals from the secondary server show that the calculator call reached it.
        Assert.Equal(1234, reply.Totals.Total);
        Assert.Contains(server.Requests, r => r.PathAndQuery == "/checks/calculator");
    }

    /// <summary>
    /// The expected fiscal code differs by FiscalCodeMode and ReceiptStoreId; the strings are
    /// pinned as given.
    /// </summary>
    [Theory]
    [InlineData("Harmony", "123456", "34560000202506020042")]
    [InlineData("PreHarmony", "123", "0123200422515380")]
    public async Task Mulesoft_pay_posts_the_check_and_builds_the_fiscal_code(string mode, string storeId, string expected)
    {
        using var server = Server("{\"header\":{\"checkNumber\":42}}");
        var order = Order();
        order.OrderDate = "2025-06-02";
        var payment = new OrderPayment { Tender = "5", PreTipTotal = 1234 };

        var reply = await new MulesoftProxyOrderIntegration(new RecordingEventWorker()).PayForOrder(
            "abc", order, new OrderTip { Amount = 100 }, new OrderIdentity(), [payment],
            Config(server.BaseUrl, ("FiscalCodeMode", mode), ("ReceiptStoreId", storeId)), [], "s1");

        // The order id is the checkNumber 42 from the reply to POST /checks.
        Assert.Equal("42", reply.OrderId);
        Assert.Equal(expected, reply.FiscalCode);
        var tender = JObject.Parse(server.Requests.Single(r => r is { Method: "POST", PathAndQuery: "/checks" }).Body)["Tenders"]![0]!;
        // Tender 5 becomes TenderId 5, PreTipTotal 1234 cents becomes Total 12.34, and the order
        // tip of 100 cents becomes ChargedTipTotal 1.00.
        Assert.Equal((5, 12.34m, 1.00m), ((int)tender["TenderId"]!, (decimal)tender["Total"]!, (decimal)tender["ChargedTipTotal"]!));
    }
}
