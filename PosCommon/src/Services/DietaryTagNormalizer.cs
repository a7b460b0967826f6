using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Pos.Common.Services;

/// <summary>
/// Normalizes dietary tag labels to kebab-case id-like strings.
/// </summary>
public static class DietaryTagNormalizer
{
    private static readonly Regex WhitespaceOrUnderscoreRegex = new(
        "[\\s_]+",
        RegexOptions.Compiled | RegexOptions.CultureInvariant);

    /// <summary>
    /// Convert a display label or code to a kebab-case id: lowercase, replace runs of
    /// whitespace / underscore with a single hyphen, and trim leading / trailing hyphens.
    /// Returns empty string for a null / whitespace-only input so
    /// callers can filter it out without a separate null check.
    /// </summary>
    public static string NormalizeTag(string? tag)
    {
        // Returning empty instead of null lets NormalizeTags filter results with a single string
        // check.
        if (string.IsNullOrWhiteSpace(tag))
        {
            return string.Empty;
        }

        var lowered = tag.Trim().ToLowerInvariant();
        // Only whitespace and underscores become hyphens. Other punctuation is kept, so
        // "Gluten_Free " becomes "gluten-free" and "dairy/free" stays as is.
        return WhitespaceOrUnderscoreRegex.Replace(lowered, "-").Trim('-');
    }

    /// <summary>
    /// Normalize a collection of dietary tags to kebab-case and drop empties and
    /// case-insensitive duplicates.
    /// </summary>
    public static IReadOnlyList<string> NormalizeTags(IEnumerable<string>? tags)
    {
        if (tags is null)
        {
            return Array.Empty<string>();
        }

        // After lowering, OrdinalIgnoreCase only merges tags that differ in ways ToLowerInvariant
        // left behind. The first occurrence's position is kept.
        return tags
            .Where(tag => string.IsNullOrWhiteSpace(tag) is false)
            .Select(NormalizeTag)
            .Where(tag => string.IsNullOrEmpty(tag) is false)
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToList();
    }
}
