/*
 * A snapshot artifact listing order types and whether each supports tips; Empty returns no types,
 * an optional message, and the configuration id or an empty string.
 */
namespace Eldatec.Pos.Client.Models;

public record OrderTypesArtifact : Artifact
{
    public required List<OrderType> OrderTypes { get; init; }

    public static OrderTypesArtifact Empty(string? posConnectorConfigurationId = null, string? message = null)
    {
        return new OrderTypesArtifact()
        {
            Message = message,
            PosConnectorConfigurationId = posConnectorConfigurationId ?? string.Empty,
            OrderTypes = [],
        };
    }
}

public record OrderType
{
    public string Id { get; init; } = string.Empty;
    public string DisplayName { get; init; } = string.Empty;
    public bool SupportsTips { get; init; }
}
