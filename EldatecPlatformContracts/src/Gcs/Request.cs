namespace Eldatec.Platform.Contracts.Gcs;

/// <summary>
/// What every message sent through GCS carries: the template to render and the values filling it.
/// </summary>
public abstract record Request
{
    public string Template { get; init; }
    public Dictionary<string, string> Data { get; init; } = new();
}
