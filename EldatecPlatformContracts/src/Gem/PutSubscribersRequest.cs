namespace Eldatec.Platform.Contracts.Gem;

/// <summary>
/// Sets who receives the GEM events of a company location.
/// </summary>
public record PutSubscribersRequest
{
    public string Company { get; init; }
    public string Location { get; init; }
    public List<string> Subscribers { get; init; } = new();
}
