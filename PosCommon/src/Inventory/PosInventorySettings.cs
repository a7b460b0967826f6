/*
 * Turns a tenant's string option map into inventory settings. Live-count mode is on only when the
 * usePOSInventoryCount value parses as true, and the threshold is then parsed as an
 * invariant-culture integer. Each key lookup tries an exact match first, then a case-insensitive
 * scan. A null or empty map, or a flag that is missing, unparseable or false, yields the shared
 * Disabled instance with threshold 0.
 */
using System.Globalization;

namespace Pos.Common.Inventory;

/// <summary>
/// Tenant opt-in keys on secure <c>POSSetupDetails</c> (same channel as PayPalSettings).
/// All keys optional; empty map = <see cref="Disabled"/> (legacy explicit-only).
/// </summary>
public sealed record PosInventorySettings(
    bool UsePosInventoryCount,
    int MinimumInventoryThreshold)
{
    public const string UsePosInventoryCountKey = "usePOSInventoryCount";
    public const string MinimumInventoryThresholdKey = "minimumInventoryThreshold";

    /// <summary>Default when provider is off — threshold 0, not used.</summary>
    public const int DefaultThreshold = 0;

    public static readonly PosInventorySettings Disabled = new(false, DefaultThreshold);

    /// <summary>
    /// Parse tenant options. Invalid values fail safe to <see cref="Disabled"/> or defaults.
    /// </summary>
    public static PosInventorySettings Read(IDictionary<string, string>? options)
    {
        if (options is null || options.Count == 0)
        {
            return Disabled;
        }

        if (!ReadBool(options, UsePosInventoryCountKey))
        {
            return Disabled;
        }

        var threshold = ReadInt(options, MinimumInventoryThresholdKey, DefaultThreshold);
        // A negative threshold is clamped to 0: "-3" gives 0. A blank or non-numeric value like
        // "abc" falls back to DefaultThreshold, which is also 0.
        return new PosInventorySettings(true, threshold < 0 ? 0 : threshold);
    }

    private static bool ReadBool(IDictionary<string, string> options, string key)
    {
        var raw = ReadRaw(options, key);
        // Any value other than a parseable true, such as "1" or "yes", counts as off.
        return !string.IsNullOrWhiteSpace(raw)
               && bool.TryParse(raw, out var value)
               && value;
    }

    private static int ReadInt(IDictionary<string, string> options, string key, int fallback)
    {
        var raw = ReadRaw(options, key);
        if (string.IsNullOrWhiteSpace(raw))
        {
            return fallback;
        }

        return int.TryParse(raw, NumberStyles.Integer, CultureInfo.InvariantCulture, out var value)
            ? value
            : fallback;
    }

    private static string? ReadRaw(IDictionary<string, string> options, string key)
    {
        // The exact lookup uses the dictionary's own comparer. If that comparer is case-sensitive,
        // the scan below still finds a key spelled "UsePosInventoryCount"; the first
        // case-insensitive match in enumeration order wins.
        if (options.TryGetValue(key, out var value))
        {
            return value;
        }

        foreach (var pair in options)
        {
            if (string.Equals(pair.Key, key, StringComparison.OrdinalIgnoreCase))
            {
                return pair.Value;
            }
        }

        return null;
    }
}
