namespace Pos.Common.Inventory;

/// <summary>
/// A single structured POS GEM event. Kept as plain data so Pos.Common stays free of a
/// Square-SDK dependency.
/// </summary>
/// <param name="Category">GEM browse facet category (<c>"ItemAvailability"</c> or <c>"Order"</c>).</param>
/// <param name="Type">The event type (<c>ExplicitSoldOutChanged</c>, <c>ThresholdSoldOutChanged</c>,
/// <c>InventoryBlockedOrderValidate</c>, <c>UsePosInventoryCountChanged</c>).</param>
/// <param name="Data">Structured, queryable payload — an anonymous object tree of enums/numbers/strings.</param>
/// <param name="Summary">Prefixed one-line summary of the event.</param>
public sealed record PosInventoryGemEvent(string Category, string Type, object Data, string Summary);

/// <summary>
/// One derived item whose explicit sold-out flag changed across a Square→POS sync.
/// </summary>
/// <param name="PosCatalogObjectId">POS-adjusted catalog object id.</param>
/// <param name="PreviousExplicitSoldOut">The explicit sold-out flag before the sync; <c>null</c> if the item was not yet tracked.</param>
/// <param name="NewExplicitSoldOut">The explicit sold-out flag now.</param>
public sealed record ExplicitSoldOutChange(
    string PosCatalogObjectId,
    bool? PreviousExplicitSoldOut,
    bool NewExplicitSoldOut);

/// <summary>
/// One derived item whose <c>ThresholdSoldOut</c> flag flipped.
/// </summary>
/// <param name="PosItemId">POS-adjusted derived item id.</param>
/// <param name="PreviousThresholdSoldOut">The threshold flag before the sync; <c>null</c> if the item was not yet tracked.</param>
/// <param name="NewThresholdSoldOut">The threshold flag now.</param>
/// <param name="Count">The quantity the threshold is compared against.</param>
/// <param name="Threshold">The configured count-based-sold-out threshold at the moment of the sync.</param>
public sealed record ThresholdSoldOutChange(
    string PosItemId,
    bool? PreviousThresholdSoldOut,
    bool NewThresholdSoldOut,
    int Count,
    int Threshold);

/// <summary>
/// The POS Inventory GEM event vocabulary: categories, event types, and builders
/// used for availability changes, blocked orders and the inventory-count setting.
/// Each event <c>Summary</c> starts with the supplied prefix.
/// </summary>
public static class InventoryGemEvents
{
    /// <summary>
    /// These strings are the category and type values stored on each event; renaming one changes
    /// what existing queries match.
    /// </summary>
    public const string ItemAvailabilityCategory = "ItemAvailability";
    public const string OrderCategory = "Order";
    public const string ExplicitSoldOutChangedType = "ExplicitSoldOutChanged";
    public const string ThresholdSoldOutChangedType = "ThresholdSoldOutChanged";
    public const string OrderBlockedByInventoryType = "InventoryBlockedOrderValidate";
    public const string UsePosInventoryCountChangedType = "UsePosInventoryCountChanged";

    /// <summary>
    /// Builds the explicit-sold-out event. <paramref name="prefix"/> is the shared GEM news prefix.
    /// </summary>
    public static PosInventoryGemEvent ExplicitSoldOutChanged(string prefix, IReadOnlyList<ExplicitSoldOutChange> changes)
    {
        // An empty list is still accepted and yields an event with a count of zero.
        ArgumentNullException.ThrowIfNull(changes);
        // The change records are embedded as given, so callers should not mutate the list after
        // building the event.
        var data = new
        {
            ChangeCount = changes.Count,
            Changes = changes,
        };
        return new PosInventoryGemEvent(
            ItemAvailabilityCategory,
            ExplicitSoldOutChangedType,
            data,
            $"{prefix}Explicit Sold Out Changed ({changes.Count})");
    }

    /// <summary>
    /// Builds the threshold-sold-out event, recording which mechanism flipped the flag.
    /// <paramref name="prefix"/> is the shared GEM news prefix.
    /// </summary>
    public static PosInventoryGemEvent ThresholdSoldOutChanged(string prefix, IReadOnlyList<ThresholdSoldOutChange> changes, ThresholdChangeMechanism mechanism)
    {
        // An empty list still produces an event, with zero in both the summary and the data.
        ArgumentNullException.ThrowIfNull(changes);
        var data = new
        {
            Mechanism = mechanism.ToString(),
            ChangeCount = changes.Count,
            Changes = changes,
        };
        return new PosInventoryGemEvent(
            ItemAvailabilityCategory,
            ThresholdSoldOutChangedType,
            data,
            $"{prefix}Threshold Sold Out Changed via {mechanism} ({changes.Count})");
    }

    /// <summary>
    /// Builds the blocked-order Gem event. <paramref name="prefix"/> is the shared GEM news prefix;
    /// the per-breach structured data stays in the event's <c>Data</c>.
    /// </summary>
    public static PosInventoryGemEvent OrderBlockedByInventory(string prefix, IReadOnlyList<InventoryBreach> breaches, int threshold)
    {
        // The breach count in the summary and in the data both come from the list's Count.
        ArgumentNullException.ThrowIfNull(breaches);
        var data = new
        {
            ThresholdPolicy = threshold,
            BreachCount = breaches.Count,
            Breaches = breaches.Select(breach => new
            {
                PosItemId = breach.PosItemId,
                Requested = breach.Requested,
                Count = breach.Count,
                AvailableToSell = breach.AvailableToSell,
                Kind = breach.Kind.ToString(),
            }),
        };
        // Category is Order rather than ItemAvailability because the event concerns a rejected
        // order, not a stock flag.
        return new PosInventoryGemEvent(
            OrderCategory,
            OrderBlockedByInventoryType,
            data,
            $"{prefix}Order Blocked - Insufficient Inventory ({breaches.Count})");
    }

    /// <summary>
    /// Builds the "Use POS Inventory Count" setting-changed GEM event, logging the previous → current
    /// value and the threshold at the moment it changes. <paramref name="prefix"/> is the shared GEM news prefix.
    /// </summary>
    public static PosInventoryGemEvent UsePosInventoryCountChanged(string prefix, bool? previous, bool current, int threshold) => new(
        ItemAvailabilityCategory,
        UsePosInventoryCountChangedType,
        new
        {
            PreviousValue = previous,
            CurrentValue = current,
            Threshold = threshold,
        },
        $"{prefix}Use POS Inventory Count Changed ({previous?.ToString() ?? "unknown"} -> {current})");
}
