namespace Eldatec.Platform.Contracts.Gem;

/// <summary>
/// Sets which GEM event categories a subscriber follows for a company location.
/// </summary>
public record PutSubscriptionsRequest
{
    public string Company { get; init; }
    public string Location { get; init; }
    public string Subscriber { get; init; }
    public List<string> Categories { get; init; } = new();
}
