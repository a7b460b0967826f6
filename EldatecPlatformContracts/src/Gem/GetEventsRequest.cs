namespace Eldatec.Platform.Contracts.Gem;

/// <summary>
/// Filters for reading GEM events; company and location are always sent, the rest only when set.
/// </summary>
public record GetEventsRequest
{
    public string Company { get; init; }
    public string Location { get; init; }
    public string Application { get; init; }
    public string Module { get; init; }
    public string Device { get; init; }
    public string Token { get; init; }
    public string Start { get; init; }
    public string End { get; init; }
    public string Data { get; init; }
    public string Summary { get; init; }
}
