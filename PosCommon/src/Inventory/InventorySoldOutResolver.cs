using System.Collections.Concurrent;

namespace Pos.Common.Inventory;

/// <summary>
/// Pure helpers for merging POS <c>SOLD_OUT</c> with live count thresholds.
/// Tenant code supplies explicit flags and optional live counts.
/// </summary>
public static class InventorySoldOutResolver
{
    /// <summary>
    /// True when count is at or below threshold (selling would go negative or zero stock).
    /// </summary>
    public static bool IsThresholdSoldOut(int count, int threshold)
        => count <= threshold;

    /// <summary>
    /// Count minus threshold — max sellable units.
    /// </summary>
    public static int AvailableToSell(int count, int threshold)
        => count - threshold;

    /// <summary>
    /// Resolved sold-out when threshold mode is on. Explicit SOLD_OUT always wins.
    /// </summary>
    public static bool Resolve(bool explicitSoldOut, bool thresholdSoldOut)
        => explicitSoldOut || thresholdSoldOut;

    /// <summary>
    /// Merge explicit flags with optional live counts; counts used only when
    /// <see cref="PosInventorySettings.UsePosInventoryCount"/> is on.
    /// </summary>
    public static IReadOnlyDictionary<string, InventoryAvailability> ResolveAll(
        IReadOnlyDictionary<string, bool> explicitSoldOutFlags,
        IReadOnlyDictionary<string, int>? liveCounts,
        PosInventorySettings settings)
    {
        ArgumentNullException.ThrowIfNull(explicitSoldOutFlags);
        ArgumentNullException.ThrowIfNull(settings);

        // Case-insensitive keys so lookups by PosItemId ignore casing; any ids differing only by
        // case collapse into one entry, last write wins.
        var result = new Dictionary<string, InventoryAvailability>(explicitSoldOutFlags.Count, StringComparer.OrdinalIgnoreCase);
        // An empty or null count map disables threshold mode for the whole call, so every item
        // falls back to its explicit flag.
        var useCount = settings.UsePosInventoryCount && liveCounts is { Count: > 0 };

        foreach (var (id, explicitSoldOut) in explicitSoldOutFlags)
        {
            if (string.IsNullOrEmpty(id))
            {
                continue;
            }

            int? count = null;
            // An item missing from the live counts keeps a null count and is judged on its
            // explicit flag alone.
            if (useCount && liveCounts!.TryGetValue(id, out var c))
            {
                count = c;
            }

            // Null means "unknown", not "in stock"; callers can tell the threshold was never
            // checked.
            bool? thresholdSoldOut = count is null
                ? null
                : IsThresholdSoldOut(count.Value, settings.MinimumInventoryThreshold);

            // An unknown threshold result counts as not sold out, so only the explicit flag can
            // mark it.
            var resolved = Resolve(explicitSoldOut, thresholdSoldOut == true);
            // Can be negative, e.g. count 2 with threshold 5 gives -3; not clamped here, unlike in
            // EvaluateCart.
            var available = count is null
                ? (int?)null
                : AvailableToSell(count.Value, settings.MinimumInventoryThreshold);

            result[id] = new InventoryAvailability(
                ExplicitSoldOut: explicitSoldOut,
                ThresholdSoldOut: thresholdSoldOut,
                Resolved: resolved,
                Count: count,
                AvailableToSell: available);
        }

        return result;
    }

    /// <summary>
    /// IDs from a resolved map with <see cref="InventoryAvailability.Resolved"/> true.
    /// </summary>
    public static HashSet<string> SoldOutIds(IReadOnlyDictionary<string, InventoryAvailability> resolved)
    {
        ArgumentNullException.ThrowIfNull(resolved);
        return resolved
            .Where(pair => pair.Value.Resolved)
            .Select(pair => pair.Key)
            .ToHashSet(StringComparer.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Validate cart line quantities against live counts before POS cart upload.
    /// Depleted lines have <see cref="InventoryBreachKind.Depleted"/>;
    /// under-stocked lines have <see cref="InventoryBreachKind.Partial"/>.
    /// </summary>
    public static IReadOnlyList<InventoryBreach> EvaluateCart(
        IReadOnlyDictionary<string, int> requestedQuantities,
        IReadOnlyDictionary<string, int>? liveCounts,
        PosInventorySettings settings)
    {
        ArgumentNullException.ThrowIfNull(settings);

        // With the provider off or no data, the cart passes unchecked rather than being blocked.
        if (!settings.UsePosInventoryCount || requestedQuantities is not { Count: > 0 }
            || liveCounts is not { Count: > 0 })
        {
            return Array.Empty<InventoryBreach>();
        }

        var breaches = new List<InventoryBreach>();
        foreach (var (id, requested) in requestedQuantities)
        {
            // Zero or negative quantities are not validated and never produce a breach.
            if (string.IsNullOrEmpty(id) || requested <= 0)
            {
                continue;
            }

            // Untracked items have no live count and are always allowed through.
            if (!liveCounts.TryGetValue(id, out var count))
            {
                continue;
            }

            // E.g. count 10, threshold 3 gives 7 sellable; requesting 8 is a Partial breach.
            var available = AvailableToSell(count, settings.MinimumInventoryThreshold);
            if (requested <= available)
            {
                continue;
            }

            breaches.Add(new InventoryBreach(
                PosItemId: id,
                Requested: requested,
                Count: count,
                AvailableToSell: Math.Max(0, available),
                Kind: available <= 0 ? InventoryBreachKind.Depleted : InventoryBreachKind.Partial));
        }

        return breaches;
    }

    /// <summary>
    /// Build a shopper-facing message for partial breaches only.
    /// When <paramref name="nameResolver"/> is null, uses generic copy without product names.
    /// </summary>
    public static string BuildPartialAvailabilityMessage(
        IReadOnlyList<InventoryBreach> partialBreaches,
        Func<string, string?>? nameResolver = null)
    {
        ArgumentNullException.ThrowIfNull(partialBreaches);

        var parts = new List<string>();
        foreach (var breach in partialBreaches)
        {
            // A resolver returning null or blank falls back to the nameless wording for that line
            // only.
            var name = nameResolver?.Invoke(breach.PosItemId);
            parts.Add(string.IsNullOrWhiteSpace(name)
                ? $"Only {breach.AvailableToSell} available. Please adjust your quantity."
                : $"{name}: only {breach.AvailableToSell} available. Please adjust your quantity.");
        }

        // An empty breach list yields an empty string.
        return string.Join(" ", parts);
    }
}
