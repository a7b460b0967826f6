/*
 * Location ids linked as a parent-to-child chain, which ToFlatList turns into a flat list.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record LocationLineageResult
{
    public required string         Id    { get; init; }
    public LocationLineageResult? Child { get; init; }

    /// <summary>
    /// Ids come out top-down, so a node without a Child gives a one-item list.
    /// </summary>
    public List<string> ToFlatList()
    {
        var result  = new List<string>();
        var current = this;

        while (current != null)
        {
            result.Add(current.Id);
            current = current.Child;
        }

        return result;
    }
}
