/*
 * A snapshot artifact listing a connector's custom fields; Empty builds one with no fields, an
 * optional message, and the configuration id or an empty string.
 */
namespace Eldatec.Pos.Client.Models;

public record CustomFieldsArtifact : Artifact
{
    /// <summary>
    /// Required, so every object initializer must set it; Empty sets it to an empty list.
    /// </summary>
    public required List<CustomField> CustomFields { get; init; }

    public static CustomFieldsArtifact Empty(string? posConnectorConfigurationId = null, string? message = null)
    {
        return new CustomFieldsArtifact()
        {
            Message = message,
            PosConnectorConfigurationId = posConnectorConfigurationId ?? string.Empty,
            CustomFields = [],
        };
    }
}

public record CustomField
{
    public string Id { get; init; } = string.Empty;
    public string Label { get; init; } = string.Empty;
    public string QualificationCriteria { get; init; } = string.Empty;
    public bool Required { get; init; }
    public string ValidationRegex { get; init; } = string.Empty;
}
