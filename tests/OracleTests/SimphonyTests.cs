/*
 * Tests for the Simphony integration: the item-86 export, condiment bit strings, catalog mapping,
 * option parsers and order discounts. XML fixtures are built inline and deserialized through the
 * same SOAP helper the integration uses. The item-86 test needs a live endpoint, so a small
 * HttpListener answers GetConfigurationInfoEx SOAP calls on a loopback port. That listener hands
 * back the given definitions for start index 1 and an empty page for any later index, and records
 * every start index it was asked for.
 */
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Pos.Oracle.Simphony.Gen1;
using Pos.Oracle.Simphony.Gen1.Integrations;
using Pos.Oracle.Simphony.Gen1.Models;
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations;
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations.Order;
using Pos.Sdk.Protos;
using SimphonyPosApiWeb;

namespace OracleTests;

public class SimphonyTests
{
    /// <summary>
    /// Builds a 256-character flag string in which position i (1-based) is '1' when i is in the
    /// set; for example Bits(1, 3) gives "101" followed by 253 zeros, and Bits() gives all zeros.
    /// </summary>
    static string Bits(params int[] set) => new(Enumerable.Range(1, 256).Select(i => set.Contains(i) ? '1' : '0').ToArray());

    /// <summary>
    /// Deserializes with a helper built on a default configuration, so fixtures go through the
    /// integration's own XML reading.
    /// </summary>
    static T Xml<T>(string xml) => new SimphonySoapHelper(new SimphonyIntegrationConfiguration()).DeserializeXml<T>(xml);

    /// <summary>
    /// Booleans are lowercased because bool.ToString gives "True", while XML booleans must be
    /// "true" or "false".
    /// </summary>
    static string Def(string id, string master, string cls, bool outOfMenu = false, bool check = false, int count = 0) =>
        $"<DbMenuItemDefinition><MenuItemDefID>{id}</MenuItemDefID><MiMasterObjNum>{master}</MiMasterObjNum><MenuItemClassObjNum>{cls}</MenuItemClassObjNum>" +
        $"<OutOfMenuItem>{outOfMenu.ToString().ToLower()}</OutOfMenuItem><CheckAvailability>{check.ToString().ToLower()}</CheckAvailability><SpecialCount>{count}</SpecialCount></DbMenuItemDefinition>";

    [Fact]
    public async Task Item86_lists_out_of_menu_and_checked_items_at_or_below_threshold()
    {
        // Five definitions: 1 is out of menu, 2 and 3 are checked at counts 0 and 5, 4 is checked
        // at 6 (above the threshold of 5), and 5 is neither; so masters 101, 102 and 103 are
        // expected.
        var defs = "<root>" + Def("1", "101", "1", outOfMenu: true) + Def("2", "102", "1", check: true, count: 0) +
                   Def("3", "103", "1", check: true, count: 5) + Def("4", "104", "1", check: true, count: 6) + Def("5", "105", "1") + "</root>";
        // Disposed at the end of the test, which closes the listener and stops its serving loop.
        using var egateway = new ConfigInfoEGateway(defs);
        var config = new SimphonyIntegrationConfiguration { SimphonyApiHost = "127.0.0.1", SimphonyApiPort = egateway.Port, InventoryCheckThreshold = 5 };

        var list = await new ExportSimphonyItem86(config).GetItem86List();

        // Sorted because the test does not depend on the order the export returns.
        Assert.Equal(new[] { "101", "102", "103" }, list.Items.Order());
        // The second page starts after the 5 records of the first and comes back empty.
        Assert.Equal(new[] { 1, 6 }, egateway.StartIndexes);
    }

    [Fact]
    public void BitString_gives_one_based_positions_and_rejects_wrong_length()
    {
        // Positions are 1-based, so the last flag of the 256 reports 256.
        Assert.Equal(new[] { 1, 3, 256 }, new BitStringClass(Bits(1, 3, 256)).IndexesSet);
        // An empty string is accepted and yields no index list at all rather than an empty one.
        Assert.Null(new BitStringClass("").IndexesSet);
        // Any non-empty string whose length is not 256 is rejected.
        Assert.Throws<ArgumentException>(() => new BitStringClass("101"));
    }

    [Fact]
    public void OracleMapper_builds_catalog_with_prices_categories_and_condiment_groups()
    {
        // Pins the current culture so culture-sensitive number handling gives the same prices on
        // any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // Burger sits in family group 20 and major group 10; Cheese uses 0 for both and so should
        // land in no category.
        var masters = Xml<DbMenuItemMasterRoot>("""
            <root><DbMenuItemMaster><MenuItemMasterID>1</MenuItemMasterID><ObjectNumber>1001</ObjectNumber><Name><StringText>Burger</StringText></Name><FamGrpObjNum>20</FamGrpObjNum><MajGrpObjNum>10</MajGrpObjNum></DbMenuItemMaster>
            <DbMenuItemMaster><MenuItemMasterID>2</MenuItemMasterID><ObjectNumber>2001</ObjectNumber><Name><StringText>Cheese</StringText></Name><FamGrpObjNum>0</FamGrpObjNum><MajGrpObjNum>0</MajGrpObjNum></DbMenuItemMaster></root>
            """);
        var definitions = Xml<DbMenuItemDefinitionRoot>("<root>" + Def("11", "1001", "1") + Def("12", "2001", "2") + "</root>");
        // Definition 11 (Burger) has prices at menu levels 1 and 2, while definition 12 (Cheese)
        // has one only at level 1.
        var prices = Xml<DbMenuItemPriceRoot>("""
            <root><DbMenuItemPrice><MenuItemDefID>11</MenuItemDefID><MenuLvlIndex>1</MenuLvlIndex><HierStrucID>1</HierStrucID><Price>9.50</Price></DbMenuItemPrice>
            <DbMenuItemPrice><MenuItemDefID>11</MenuItemDefID><MenuLvlIndex>2</MenuLvlIndex><HierStrucID>1</HierStrucID><Price>7.00</Price></DbMenuItemPrice>
            <DbMenuItemPrice><MenuItemDefID>12</MenuItemDefID><MenuLvlIndex>1</MenuLvlIndex><HierStrucID>1</HierStrucID><Price>0.50</Price></DbMenuItemPrice></root>
            """);
        // Mains (class 1) requires and allows condiment group 3, and Toppings (class 2) is a
        // member of group 3, which links Cheese to Burger as a modifier.
        var classes = Xml<DbMenuItemClassRoot>($"""
            <root><DbMenuItemClass><ObjectNumber>1</ObjectNumber><Name><StringText>Mains</StringText></Name><MemberOfCondiments>{Bits()}</MemberOfCondiments><RequiredCondiments>{Bits(3)}</RequiredCondiments><AllowedCondiments>{Bits(3)}</AllowedCondiments></DbMenuItemClass>
            <DbMenuItemClass><ObjectNumber>2</ObjectNumber><Name><StringText>Toppings</StringText></Name><MemberOfCondiments>{Bits(3)}</MemberOfCondiments><RequiredCondiments /><AllowedCondiments /></DbMenuItemClass></root>
            """);
        var majors = Xml<DbMajorGroupRoot>("<root><DbMajorGroup><ObjectNumber>10</ObjectNumber><Name><StringText>Food</StringText></Name></DbMajorGroup></root>");
        var families = Xml<DbFamilyGroupRoot>("<root><DbFamilyGroup><ObjectNumber>20</ObjectNumber><Name><StringText>Burgers</StringText></Name></DbFamilyGroup>" +
            "<DbFamilyGroup><ObjectNumber>10</ObjectNumber><Name><StringText>Drinks</StringText></Name></DbFamilyGroup></root>");
        // Level 2 picks Burger's 7.00 over 9.50; Cheese has no level-2 price and is still expected
        // at 0.50.
        var config = new SimphonyIntegrationConfiguration { DefaultMenuLevel = 2 };

        var catalog = new OracleMapper(config, masters, definitions, prices, classes, majors, families).MapToModel();

        var burger = catalog.MenuItems.Single(m => m.Id == "1001");
        var cheese = catalog.MenuItems.Single(m => m.Id == "2001");
        // Prices come out in minor units: 7.00 becomes 700.
        Assert.Equal((700, false), (burger.Price, burger.IsModifier));
        // The group id is the object number of the member class (2), not the condiment bit
        // position (3).
        Assert.Equal(new[] { "2" }, burger.ModifierGroupIds);
        Assert.Equal((50, true), (cheese.Price, cheese.IsModifier));
        Assert.Equal(new[] { "1001" }, catalog.Categories.Single(c => c.Name == "Food").MenuItemIds);
        // Drinks is a family group that shares object number 10 with the Food major group, yet
        // stays empty, so family and major groups must not be matched on number alone.
        Assert.Empty(catalog.Categories.Single(c => c.Name == "Drinks").MenuItemIds);
        Assert.Equal(new[] { "1001" }, catalog.Categories.Single(c => c.Id == "20").MenuItemIds);
        var toppings = catalog.ModifierGroups.Single();
        // One required and one allowed condiment give a minimum and maximum of 1.
        Assert.Equal(("2", "Toppings", 1, 1), (toppings.Id, toppings.Name, toppings.MinAggregateCount, toppings.MaxAggregateCount));
        Assert.Equal(("2001", 50), (toppings.Modifiers.Single().MenuItemId, toppings.Modifiers.Single().Price));
    }

    [Fact]
    public void Parsers_turn_discounts_tenders_and_service_charges_into_tender_options()
    {
        var discounts = new DiscountParser(Xml<DbDiscountRoot>("<root><DbDiscount><ObjectNumber>5</ObjectNumber><Name><StringText>Staff</StringText></Name></DbDiscount></root>")).Parse();
        // The second tender has no ObjectNumber and is expected to be dropped.
        var tenders = new TenderParser(Xml<DbTenderMediaRoot>(
            "<root><DbTenderMedia><ObjectNumber>1</ObjectNumber><Name><StringText>Cash</StringText></Name></DbTenderMedia><DbTenderMedia><Name><StringText>NoNumber</StringText></Name></DbTenderMedia></root>")).Parse();
        var charges = new ServiceChargeParser(Xml<DbServiceChargeRoot>("<root><DbServiceCharge><ObjectNumber>7</ObjectNumber><Name><StringText>Tip</StringText></Name></DbServiceCharge></root>")).Parse();

        Assert.Equal(("5", "Staff"), (discounts.Single().Id, discounts.Single().Name));
        Assert.Equal(("1", "Cash"), (tenders.Single().Id, tenders.Single().Name));
        Assert.Equal(("7", "Tip"), (charges.Single().Id, charges.Single().Name));
    }

    [Fact]
    public void Order_discount_sums_order_level_discounts_and_leaves_item_level_ones_out()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var mapper = new SimphonyOrderMapper(new SimphonyIntegrationConfiguration());
        var itemLevel = new OrderDiscount { DiscountId = "9", Flat = 100, Level = OrderDiscount.Types.RewardLevel.Item };

        // With only item-level discounts there is no order-level discount to map, so the result is
        // null.
        Assert.Null(mapper.MapOrderDiscounts(new[] { itemLevel }, null));
        // The two order-level discounts are summed, 250 + 50 = 300 minor units, giving the text
        // "3"; the object number 77 is read from the PosData JSON.
        var mapped = mapper.MapOrderDiscounts(new[] { itemLevel, new OrderDiscount { DiscountId = "5", Flat = 250, PosData = "{\"objectNumber\":77}" }, new OrderDiscount { DiscountId = "6", Flat = 50 } }, null);
        Assert.Equal((77, "3"), (mapped.DiscObjectNum, mapped.DiscAmountOrPercent));
    }

    /// <summary>Answers GetConfigurationInfoEx with the given records on the first page and none after it.</summary>
    sealed class ConfigInfoEGateway : IDisposable
    {
        /// <summary>
        /// Namespace of the response body, used both for the serialized root element and for the
        /// wrapping response element.
        /// </summary>
        const string Ns = "http://micros-hosting.com/EGateway/";
        readonly HttpListener listener = new();
        readonly string records;
        public int Port { get; }
        /// <summary>
        /// Every start index requested, in arrival order, so tests can check how paging advanced.
        /// </summary>
        public List<int> StartIndexes { get; } = new();

        /// <summary>
        /// HttpListener cannot be told to take a free port, so one is found by briefly binding a
        /// TcpListener to port 0 and then released for the listener to use.
        /// </summary>
        public ConfigInfoEGateway(string records)
        {
            this.records = records;
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            listener.Prefixes.Add($"http://127.0.0.1:{Port}/");
            listener.Start();
            // The serving loop runs in the background; the constructor does not wait for it.
            _ = Serve();
        }

        async Task Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                // GetContextAsync throws once Dispose closes the listener, which ends the loop.
                try { context = await listener.GetContextAsync(); } catch { return; }
                var request = await new StreamReader(context.Request.InputStream).ReadToEndAsync();
                // The page is chosen by the StartIndex element found in the raw SOAP request body.
                var start = int.Parse(Regex.Match(request, @"StartIndex>(\d+)<").Groups[1].Value);
                StartIndexes.Add(start);
                // Start index 1 gets the given records and any later index gets an empty root,
                // which is what ends the export's paging.
                var reply = new SimphonyPosApi_ConfigInfoResponse
                {
                    OperationalResult = new SimphonyPosApi_OperationalResult { Success = true },
                    MenuItemDefinitions = start == 1 ? records : "<root />",
                };
                var body = new StringBuilder();
                // The XML declaration is left out because the serialized body is spliced into the
                // SOAP envelope below.
                using (var writer = XmlWriter.Create(body, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    new XmlSerializer(typeof(SimphonyPosApi_ConfigInfoResponse), new XmlRootAttribute("configInfoResponse") { Namespace = Ns }).Serialize(writer, reply);
                }
                // Wraps the body in the SOAP envelope and GetConfigurationInfoExResponse element
                // that a SOAP client expects.
                var envelope = $"<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body><GetConfigurationInfoExResponse xmlns=\"{Ns}\">{body}</GetConfigurationInfoExResponse></s:Body></s:Envelope>";
                var bytes = Encoding.UTF8.GetBytes(envelope);
                context.Response.ContentType = "text/xml; charset=utf-8";
                await context.Response.OutputStream.WriteAsync(bytes);
                context.Response.Close();
            }
        }

        public void Dispose() => listener.Close();
    }
}
