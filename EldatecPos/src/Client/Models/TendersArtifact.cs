namespace Eldatec.Pos.Client.Models;

/// <summary>
/// A record struct, unlike the other artifacts: the snapshot holds the whole artifact, read as a
/// nullable value and completed with a with-expression.
/// </summary>
public record struct TendersArtifact
{
    public TendersArtifact()
    {
    }

    public string Id { get; init; } = string.Empty;
    public string PosConnectorConfigurationId { get; init; } = string.Empty;
    public string PosSnapshotGroupId { get; init; } = string.Empty;
    public string? Message { get; init; }
    public List<Tender> PaymentTenders { get; init; } = [];
    public List<Tender> GratuityTenders { get; init; } = [];
    public List<Tender> DiscountTenders { get; init; } = [];

    public static TendersArtifact Empty(string? posConnectorConfigurationId = null, string? message = null)
    {
        return new TendersArtifact()
        {
            Message = message,
            PosConnectorConfigurationId = posConnectorConfigurationId ?? string.Empty,
        };
    }
}

public record Tender
{
    public string Id { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
}
