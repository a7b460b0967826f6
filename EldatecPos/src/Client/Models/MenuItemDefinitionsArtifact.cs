/*
 * A snapshot artifact listing menu item definitions by id and display name; Empty gives an empty
 * list with an optional message and the configuration id or an empty string.
 */
namespace Eldatec.Pos.Client.Models;

public record MenuItemDefinitionsArtifact : Artifact
{
    public required List<MenuItemDefinition> MenuItemDefinitions { get; init; }

    public static MenuItemDefinitionsArtifact Empty(string? posConnectorConfigurationId = null, string? message = null)
    {
        return new MenuItemDefinitionsArtifact()
        {
            Message = message,
            PosConnectorConfigurationId = posConnectorConfigurationId ?? string.Empty,
            MenuItemDefinitions = [],
        };
    }
}

public record MenuItemDefinition
{
    public string Id { get; init; } = string.Empty;
    public string DisplayName { get; init; } = string.Empty;
}
