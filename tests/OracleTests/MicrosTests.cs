/*
 * Tests the Micros 3700 pieces that need no host: the menu mapper fed with rows of exported
 * tables, the tender and service charge parsers, and the totals arithmetic in
 * ReturnSuccessResponse. Table rows are built from JSON text with Newtonsoft, so the field names
 * match the export columns.
 */
using System.Globalization;
using Micross3700ConnectedService;
using Newtonsoft.Json;
using Pos.Oracle.Micros3700.Shared;

namespace OracleTests;

public class MicrosTests
{
    /// <summary>
    /// Deserializes a JSON array of export rows. The null-forgiving operator assumes the literal is
    /// never "null".
    /// </summary>
    static List<T> Rows<T>(string json) => JsonConvert.DeserializeObject<List<T>>(json)!;

    [Fact]
    public void MenuMapper_builds_catalog_from_exported_tables()
    {
        // Row 1 is a main item in family group 5. Row 2 is a condiment, linked through member seq
        // 7. Row 3 has neither a family group nor a name.
        var miDef = Rows<MiDef>("""
            [{"mi_seq":1,"obj_num":1001,"name_1":"Burger","fam_grp_seq":5,"cond_req":1,"cond_grp_mem_seq":null},
             {"mi_seq":2,"obj_num":2001,"name_1":"Ketchup","cond_grp_mem_seq":7},
             {"mi_seq":3,"obj_num":3001,"name_1":null}]
            """);
        // Only one selection row exists; the test expects Burger's only modifier group to be group
        // 3, the group this row names.
        var selExt = Rows<CondGrpSelExtDef>("""[{"cond_grp_sel_seq":1,"cond_grp_seq":3,"min_val":0,"max_val":1}]""");
        // The mapper expects condiment groups 1..256, as the Micros database has them.
        var condGrp = Rows<CondGrpDef>("[" + string.Join(",", Enumerable.Range(1, 256).Select(i => $$"""{"cond_grp_seq":{{i}},"name":"G{{i}}"}""")) + "]");
        // Member 7 is flagged "T" for groups 03 and 100 and "F" for group 04. Ketchup, whose
        // cond_grp_mem_seq is 7, should therefore appear as a modifier in groups 3 and 100 only.
        var condMem = Rows<CondGrpMemDef>("""[{"cond_grp_mem_seq":7,"obj_num":7,"name":"Sauces","ob_cond_grp_03_mem":"T","ob_cond_grp_100_mem":"T","ob_cond_grp_04_mem":"F"}]""");
        var price = Rows<MiPriceDef>("""[{"mi_seq":1,"preset_amt_1":5.5}]""");
        var famGrp = Rows<FamGrpDef>("""[{"fam_grp_seq":5,"obj_num":50,"name":"Mains"}]""");

        var catalog = new Micros3700MenuMapper(miDef, selExt, condGrp, condMem, price, famGrp).MapToModel();

        // The row with no group and no name is dropped.
        Assert.Equal(new[] { "1001", "2001" }, catalog.MenuItems.Select(m => m.Id));
        Assert.Equal(new[] { "1001" }, catalog.Categories.Single(c => c.Id == "5").MenuItemIds);
        Assert.Equal(new[] { "3" }, catalog.MenuItems[0].ModifierGroupIds);
        // All 256 groups are kept, including groups with no modifiers.
        Assert.Equal(256, catalog.ModifierGroups.Count);
        Assert.Equal(new[] { "2001" }, catalog.ModifierGroups.Single(g => g.Id == "3").Modifiers.Select(m => m.MenuItemId));
        Assert.Equal(new[] { "2001" }, catalog.ModifierGroups.Single(g => g.Id == "100").Modifiers.Select(m => m.MenuItemId));
        Assert.Empty(catalog.ModifierGroups.Single(g => g.Id == "4").Modifiers);
    }

    [Fact]
    public void Tender_and_service_charge_parsers_map_object_number_and_name()
    {
        // A null tender name comes back as an empty string, not as null.
        var tenders = ServiceChargeParser.TenderMediaParser.Parse(Rows<TmedDef>("""[{"obj_num":101,"name":"Cash"},{"obj_num":102,"name":null}]"""));
        var charges = ServiceChargeParser.Parse(Rows<DsvcDef>("""[{"dsvc_seq":1,"obj_num":7,"name":"Tip"}]""")).ToList();

        Assert.Equal(new[] { ("101", "Cash"), ("102", "") }, tenders.Select(t => (t.Id, t.Name)));
        Assert.Equal(("7", "Tip"), (charges[0].Id, charges[0].Name));
        // A null table yields an empty result instead of an exception.
        Assert.Empty(ServiceChargeParser.Parse(null!));
    }

    [Fact]
    public void ReturnSuccessResponse_adds_subtotal_discount_to_subtotal()
    {
        // Fixing the culture keeps decimal parsing and formatting, such as "15.00", independent of
        // the machine's locale.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var check = new ResPosAPI_GuestCheck { CheckID = "A12", CheckNum = 42, CheckSeq = 3 };
        var totals = new ResPosAPI_TotalsResponse { TotalsSubTotal = "20.00", TotalsTotalDue = "16.50", TotalsTaxTotals = "1.50" };

        // A discount of -5.00 added to the 20.00 subtotal gives 15.00. Without a discount, the
        // subtotal stays 20.00 and the discount reads "0".
        var discounted = new ReturnSuccessResponse(check, totals, new ResPosAPI_Discount { DiscAmountOrPercent = "-5.00" });
        var plain = new ReturnSuccessResponse(check, totals, null);

        Assert.Equal((42, 3, "A12", "15.00", "-5.00"), (discounted.GuestCheckNumber, discounted.GuestCheckSequenceNo, discounted.GuestCheckID, discounted.TotalsSubTotalWithDiscount, discounted.DiscAmountOrPercent));
        Assert.Equal(("20.00", "0"), (plain.TotalsSubTotalWithDiscount, plain.DiscAmountOrPercent));
    }
}
