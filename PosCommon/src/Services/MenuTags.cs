namespace Pos.Common.Services;

/// <summary>
/// Catalogue of the tags authored in the armed ticket's menu metadata,
/// keyed case-insensitively by tag id. The first tag added for an id wins.
/// </summary>
public sealed class MenuTags
{
    private readonly Dictionary<string, MenuTagInfo> _tagsById =
        new(StringComparer.OrdinalIgnoreCase);

    public IReadOnlyCollection<MenuTagInfo> All => _tagsById.Values;

    public string Add(MenuTagInfo tag)
    {
        if (string.IsNullOrEmpty(tag.Id))
            throw new ArgumentException("MenuTagInfo.Id is required.", nameof(tag));

        // Duplicate ids are ignored silently, so a later tag never replaces the first one, even
        // with different casing.
        _tagsById.TryAdd(tag.Id, tag);
        return tag.Id;
    }

    /// <summary>
    /// Returns ids in input order, skipping empty ids and repeats within this call; ids already
    /// stored from earlier calls are still returned.
    /// </summary>
    public IReadOnlyList<string> AddRange(IEnumerable<MenuTagInfo>? tags)
    {
        if (tags is null)
            return [];

        var result = new List<string>();
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var t in tags)
        {
            // Empty ids are skipped here, whereas Add throws for them.
            if (string.IsNullOrEmpty(t.Id) || !seen.Add(t.Id))
                continue;
            _tagsById.TryAdd(t.Id, t);
            result.Add(t.Id);
        }
        return result;
    }
}

/// <summary>
/// One tag as authored on the ticket.
/// </summary>
public sealed record MenuTagInfo(
    string Id,
    string Name,
    string ImagePath);
