using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace Pos.Common.Services;

/// <summary>
/// Describes one array-sorting rule for the canonicalization pass, making the
/// serialized document independent of the order in which array elements were produced.
/// </summary>
/// <param name="ArrayPropertyName">
/// Name of the array-valued property to sort, matched case-insensitively at every depth.
/// </param>
/// <param name="SortKeyPropertyName">
/// When the array elements are objects, the property name (matched case-insensitively) to
/// order by. Numeric keys sort first, then strings, then other values, then missing keys.
/// </param>
public sealed record JsonArraySortRule(string ArrayPropertyName, string SortKeyPropertyName);

/// <summary>
/// Canonicalizes a mutable <see cref="JsonNode"/> tree by sorting configured arrays so that
/// its serialized form does not depend on source ordering.
/// </summary>
/// <example>
/// <code>
/// var root = JsonNode.Parse(liveJson)!;
/// JsonCanonicalizer.SortArrays(
///     root,
///     new[] {
///         new JsonArraySortRule("store_plugins", "sort_order"),
///         new JsonArraySortRule("dining_options", "dining_option_id"),
///     });
/// </code>
/// </example>
public static class JsonCanonicalizer
{
    /// <summary>
    /// Sorts object-array properties whose names match <paramref name="rules"/>. The
    /// operation mutates <paramref name="node"/> in place, walking recursively so nested
    /// objects are covered too. Unmatched properties are left untouched.
    /// </summary>
    /// <param name="node">Root JSON node; typically a <see cref="JsonObject"/>.</param>
    /// <param name="rules">
    /// Rules to apply. Empty list is treated as a no-op. When several rules share the
    /// same <see cref="JsonArraySortRule.ArrayPropertyName"/>, the first one wins.
    /// </param>
    public static void SortArrays(JsonNode? node, IReadOnlyCollection<JsonArraySortRule> rules)
    {
        // A null rule list throws even when node is null, which the early return below would
        // otherwise let through silently.
        ArgumentNullException.ThrowIfNull(rules);
        if (node is null || rules.Count == 0)
        {
            return;
        }

        Visit(node, rules);
    }

    private static void Visit(JsonNode node, IReadOnlyCollection<JsonArraySortRule> rules)
    {
        switch (node)
        {
            case JsonObject obj:
                // Only the contents of child arrays are reordered; the object's own
                // properties are not replaced during enumeration.
                foreach (var (propertyName, child) in obj)
                {
                    if (child is null)
                    {
                        continue;
                    }

                    // Children are visited before their own array is sorted, so nested arrays are
                    // already canonical. Their minified JSON, used for tie-breaking, is then
                    // stable.
                    Visit(child, rules);
                    if (child is JsonArray childArray)
                    {
                        // The rule is matched against the property that holds the array. Arrays
                        // nested directly in arrays are never sorted.
                        var rule = FindRule(propertyName, rules);
                        if (rule is not null)
                        {
                            // This mutates the array's contents, not the object's property
                            // collection, so enumerating obj stays valid.
                            SortArray(childArray, rule.SortKeyPropertyName);
                        }
                    }
                }

                break;

            case JsonArray arr:
                // Walk into nested containers. No rule-matching happens at this depth —
                // the rule applies to arrays held as a value under an object
                // property, handled by the branch above.
                foreach (var item in arr)
                {
                    if (item is not null)
                    {
                        Visit(item, rules);
                    }
                }

                break;

            default:
                break;
        }
    }

    private static JsonArraySortRule? FindRule(
        string propertyName,
        IReadOnlyCollection<JsonArraySortRule> rules)
        => rules.FirstOrDefault(rule =>
            string.Equals(rule.ArrayPropertyName, propertyName, StringComparison.OrdinalIgnoreCase));

    private static void SortArray(JsonArray array, string sortKeyPropertyName)
    {
        // Empty and single-element arrays are already in canonical order.
        if (array.Count < 2)
        {
            return;
        }

        // Rank elements via a deterministic comparator: numbers, then strings, then
        // other values, then missing keys. Ties fall back to the full minified JSON
        // string, keeping the sort total for entries with the same key.
        var paired = array
            .Select(element => (Element: element, Key: SortKeyOf(element, sortKeyPropertyName)))
            .OrderBy(x => x.Key, SortKeyComparer.Instance)
            .Select(x => x.Element)
            .ToList();

        // The elements are detached by Clear before being re-added. A JsonNode cannot belong to
        // two parents, so adding them before clearing would fail.
        array.Clear();
        foreach (var element in paired)
        {
            array.Add(element);
        }
    }

    private static SortKey SortKeyOf(JsonNode? element, string sortKeyPropertyName)
    {
        // Captured once per element so the comparator does not re-serialize on every comparison.
        var elementJson = element?.ToJsonString() ?? "null";

        // The first property matching case-insensitively wins. A JSON null key value is treated
        // the same as a missing key.
        var keyValue = element is JsonObject obj
            ? obj.FirstOrDefault(p => string.Equals(p.Key, sortKeyPropertyName, StringComparison.OrdinalIgnoreCase)).Value
            : null;

        if (keyValue is null)
        {
            return new SortKey(KeyRank.Missing, 0, string.Empty, elementJson);
        }

        var keyJson = keyValue.ToJsonString();

        switch (keyValue.GetValueKind())
        {
            // Numbers that do not parse as double fall through to the Other rank.
            case JsonValueKind.Number when double.TryParse(
                keyJson,
                NumberStyles.Float,
                CultureInfo.InvariantCulture,
                out var number):
                return new SortKey(KeyRank.Number, number, keyJson, elementJson);

            // Raw string value without quotes, so "10" sorts before "9" ordinally.
            case JsonValueKind.String:
                return new SortKey(
                    KeyRank.String,
                    0,
                    keyValue.GetValue<string>(),
                    elementJson);

            default:
                return new SortKey(KeyRank.Other, 0, keyJson, elementJson);
        }
    }

    private enum KeyRank
    {
        Number,
        String,
        Other,
        Missing,
    }

    private readonly record struct SortKey(KeyRank Rank, double Number, string Text, string ElementJson);

    private sealed class SortKeyComparer : IComparer<SortKey>
    {
        public static readonly SortKeyComparer Instance = new();

        public int Compare(SortKey x, SortKey y)
        {
            var rankComparison = x.Rank.CompareTo(y.Rank);
            if (rankComparison != 0)
            {
                return rankComparison;
            }

            if (x.Rank == KeyRank.Number)
            {
                // For the Number rank this compares numerically first. Equal numbers, such as 1
                // and 1.0, then fall back to the raw text and finally the element JSON.
                var numberComparison = x.Number.CompareTo(y.Number);
                if (numberComparison != 0)
                {
                    return numberComparison;
                }
            }

            var textComparison = string.CompareOrdinal(x.Text, y.Text);
            return textComparison != 0
                ? textComparison
                : string.CompareOrdinal(x.ElementJson, y.ElementJson);
        }
    }
}
