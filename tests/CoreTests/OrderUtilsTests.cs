/*
 * Checks that OrderUtils.FindRoot searches an order line's modifiers depth first and returns the
 * first line whose metadata marks it as the root.
 */
using Eldatec.OrderTransformEngine;
using Newtonsoft.Json.Linq;

namespace CoreTests;

public class OrderUtilsTests
{
    private class Line : IOrderSubmissionItemEntityDomainModel
    {
        public string ItemId { get; set; }
        public dynamic? TransformRulesMetadata { get; set; }
        public List<IOrderSubmissionItemEntityDomainModel> Modifiers { get; set; } = new();
        public int Quantity { get; set; } = 1;
    }

    /// <summary>
    /// A null metadata string gives null metadata. Any other string is parsed into a Newtonsoft
    /// JObject, so the search reads JSON objects.
    /// </summary>
    private static Line L(string id, string? metadata, params Line[] modifiers) => new()
    {
        ItemId = id,
        TransformRulesMetadata = metadata == null ? null : JObject.Parse(metadata),
        Modifiers = modifiers.ToList<IOrderSubmissionItemEntityDomainModel>()
    };

    [Fact]
    public void FindRoot_SearchesModifiersDepthFirst()
    {
        var order = L("meal", "{\"isRoot\":false}",
            L("side", null, L("sauce", "{}")),
            L("drink", "{}", L("burger", "{\"isRoot\":true}")),
            L("other", "{\"isRoot\":true}"));

        // burger is nested under drink, yet it is found before other, a later and shallower
        // sibling. Starting from side finds nothing, because no line in its subtree has isRoot
        // true.
        Assert.Equal("burger", OrderUtils.FindRoot(order)?.ItemId);
        Assert.Null(OrderUtils.FindRoot(order.Modifiers[0]));
    }
}
