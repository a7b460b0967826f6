/*
 * Tests the shared POS helpers: customer name mapping with table tents, inventory sold-out
 * resolution and cart checks, order-type lookup from stored item data, and recursive sorting of
 * JSON arrays. Each test builds its inputs inline and compares whole records, tuples or JSON
 * strings, so any changed field fails the assertion.
 */
using System.Text.Json.Nodes;
using Pos.Common.Inventory;
using Pos.Common.Services;

namespace CoreTests;

public class PosCommonTests
{
    /// <summary>
    /// The columns are name, tent, target, dedicated and single, then the expected first name, last
    /// name, table tent and full name. In the third row, for example, the tent is folded into the
    /// full name as "12 - Ann".
    /// </summary>
    [Theory]
    [InlineData("Ann Lee", "12", null, true, false, "Ann", "Lee", "12", "Ann Lee")]
    [InlineData("  ", "12", "1", false, true, "12", null, "12", "12")]
    [InlineData("Ann", "12", "1", false, true, "Ann", "12", "12", "12 - Ann")]
    [InlineData("Ann Lee", "12", " 1 ", false, false, "Ann", "12 - Lee", "12", "Ann Lee")]
    [InlineData(" Mary Ann  Lee ", " 7 ", "0", false, true, "7 - Mary", "Ann Lee", "7", "7 - Mary Ann  Lee")]
    [InlineData("Ann Lee", null, "1", false, true, "Ann", "Lee", null, "Ann Lee")]
    public void MapCustomerIdentity_FoldsTableTent(string? name, string? tent, string? target, bool dedicated, bool single,
        string? first, string? last, string? tableTent, string? full)
    {
        var result = CustomerIdentityMapper.MapCustomerIdentity(name, tent, target, dedicated, single);

        Assert.Equal((first, last, tableTent, full), (result.FirstName, result.LastName, result.TableTent, result.FullName));
    }

    [Fact]
    public void ResolveAll_AppliesThresholdOnlyWhenCountsAreOn()
    {
        var settings = PosInventorySettings.Read(new Dictionary<string, string> { ["UsePosInventoryCount"] = "true", ["minimumInventoryThreshold"] = "2" });
        var flags = new Dictionary<string, bool> { ["A"] = false, ["B"] = true, ["C"] = false, ["D"] = false };
        var counts = new Dictionary<string, int> { ["A"] = 2, ["B"] = 10, ["D"] = 5 };

        var resolved = InventorySoldOutResolver.ResolveAll(flags, counts, settings);

        // The threshold is 2. A has a count of 2, which leaves 0, so A is sold out although its
        // flag is false. B is sold out by its flag, with 10 - 2 = 8 left. C has no count, so its
        // count fields stay null. D keeps 5 - 2 = 3 and stays available. Reading "a" in lowercase
        // shows the result ignores key case.
        Assert.Equal(new InventoryAvailability(false, true, true, 2, 0), resolved["a"]);
        Assert.Equal(new InventoryAvailability(true, false, true, 10, 8), resolved["B"]);
        Assert.Equal(new InventoryAvailability(false, null, false, null, null), resolved["C"]);
        Assert.Equal(new InventoryAvailability(false, false, false, 5, 3), resolved["D"]);
        Assert.Equal(new HashSet<string> { "A", "B" }, InventorySoldOutResolver.SoldOutIds(resolved));

        // With counts switched off, the threshold no longer applies, and A, whose flag is false,
        // is not sold out.
        var legacy = InventorySoldOutResolver.ResolveAll(flags, counts, PosInventorySettings.Read(new Dictionary<string, string> { ["usePOSInventoryCount"] = "no" }));
        Assert.False(legacy["A"].Resolved);
    }

    [Fact]
    public void EvaluateCart_ReportsPartialAndDepletedLines()
    {
        // Counts are on with a threshold of 3, so each requested quantity is weighed against the
        // count minus 3.
        var settings = new PosInventorySettings(true, 3);
        var requested = new Dictionary<string, int> { ["fries"] = 8, ["pie"] = 1, ["cola"] = 5, ["tea"] = 0 };
        var counts = new Dictionary<string, int> { ["fries"] = 10, ["pie"] = 3, ["tea"] = 0 };

        // fries: 10 - 3 = 7, which is below the 8 requested, so the line is Partial with 7. pie: 3
        // - 3 = 0, so it is Depleted. cola has no count and tea requests 0, so neither is
        // reported.
        var breaches = InventorySoldOutResolver.EvaluateCart(requested, counts, settings);

        Assert.Equal(new[]
        {
            new InventoryBreach("fries", 8, 10, 7, InventoryBreachKind.Partial),
            new InventoryBreach("pie", 1, 3, 0, InventoryBreachKind.Depleted),
        }, breaches);
        // The name lookup returns null for pie, so its sentence has no name prefix. The two
        // messages are joined by a space.
        Assert.Equal("Fries: only 7 available. Please adjust your quantity. Only 0 available. Please adjust your quantity.",
            InventorySoldOutResolver.BuildPartialAvailabilityMessage(breaches, id => id == "fries" ? "Fries" : null));
    }

    [Fact]
    public void OrderTypeDefinition_UsesMappedIdOnlyWhenTheItemDefinesIt()
    {
        // Write drops the 0, keeps one of the two 3s and sorts the ids, giving [3,5].
        var posData = MenuItemDefinitionPosData.Write("m1", new[] { 5, 3, 0, 3 });

        Assert.Equal("{\"menuItemId\":\"m1\",\"definitions\":[3,5]}", posData);
        // For returns the mapped id 5 only when the stored definitions contain it. For any other
        // id, for JSON that is not an object, and for cut-off JSON, it falls back to the default
        // 1.
        Assert.Equal(5, new OrderTypeDefinition(5, 1).For(posData));
        Assert.Equal(1, new OrderTypeDefinition(7, 1).For(posData));
        Assert.Equal(1, new OrderTypeDefinition(5, 1).For("[5]"));
        Assert.Equal(1, new OrderTypeDefinition(5, 1).For("{\"definitions\":"));
    }

    [Fact]
    public void SortArrays_OrdersNumbersThenStringsThenMissingAtEveryDepth()
    {
        var root = JsonNode.Parse("{\"items\":[{\"id\":\"b\"},{\"x\":1},{\"id\":10},{\"id\":\"a\",\"sub\":{\"Items\":[{\"ID\":3},{\"ID\":1}]}},{\"id\":9}],\"other\":[2,1]}");

        // The rule names match property names without regard to case and at any depth, so ITEMS
        // also sorts sub.Items and id matches ID. The "other" array matches no rule and stays as
        // it is.
        JsonCanonicalizer.SortArrays(root, new[] { new JsonArraySortRule("ITEMS", "id") });

        // The numeric ids 9 and 10 come first in numeric order, then the strings a and b, then the
        // element with no id.
        Assert.Equal("{\"items\":[{\"id\":9},{\"id\":10},{\"id\":\"a\",\"sub\":{\"Items\":[{\"ID\":1},{\"ID\":3}]}},{\"id\":\"b\"},{\"x\":1}],\"other\":[2,1]}",
            root!.ToJsonString());
    }
}
