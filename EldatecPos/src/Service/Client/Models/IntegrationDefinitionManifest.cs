using Eldatec.Pos.Data;

namespace Eldatec.Pos.Service.Client.Models;

/// <summary>
/// An integration definition's id, name and the form fields its connector configuration takes.
/// </summary>
public record IntegrationDefinitionManifest
{
    public string Id { get; set; } = string.Empty;
    public string DisplayName { get; set; } = string.Empty;
    public Dictionary<string, FormFieldTypeDto> Fields { get; set; } = new();
}
