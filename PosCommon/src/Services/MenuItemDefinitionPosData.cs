/*
 * Serializes a menu item ID with its definition IDs into a small JSON object and reads those IDs
 * back as a set. Blank, non-object or malformed text reads as null, while an item stored with zero
 * definitions reads as an empty set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Pos.Common.Services;

/// <summary>
/// Writes and reads the app-owned JSON holding a menu item's <c>menu_item_definitions</c> IDs,
/// including items with zero definitions.
/// </summary>
public static class MenuItemDefinitionPosData
{
    /// <summary>
    /// Drops non-positive IDs, removes duplicates and sorts, so [3, 0, 1, 3] is written as [1, 3].
    /// </summary>
    public static string Write(string menuItemId, IEnumerable<int> definitions)
        => JsonSerializer.Serialize(new Payload(
            menuItemId,
            definitions.Where(d => d > 0).Distinct().Order().ToList()));

    public static IReadOnlySet<int>? ReadDefinitions(string? posData)
    {
        // A cheap first-character check skips parsing text that cannot be a JSON object.
        if (string.IsNullOrWhiteSpace(posData) || posData.TrimStart()[0] is not '{')
        {
            return null;
        }

        try
        {
            using var doc = JsonDocument.Parse(posData);
            if (doc.RootElement.ValueKind is not JsonValueKind.Object
                || !doc.RootElement.TryGetProperty("definitions", out var definitions)
                || definitions.ValueKind is not JsonValueKind.Array)
            {
                return null;
            }

            // Elements that are not numbers or do not fit an Int32, such as 1.5, are skipped
            // rather than failing the read.
            return definitions.EnumerateArray()
                .Where(d => d.ValueKind is JsonValueKind.Number && d.TryGetInt32(out _))
                .Select(d => d.GetInt32())
                .ToHashSet();
        }
        catch (JsonException)
        {
            return null;
        }
    }

    /// <summary>
    /// These fixed property names make Write's output match the "definitions" key that
    /// ReadDefinitions looks up.
    /// </summary>
    private sealed record Payload(
        [property: JsonPropertyName("menuItemId")] string MenuItemId,
        [property: JsonPropertyName("definitions")] List<int> Definitions);
}
