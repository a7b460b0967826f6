/*
 * Holds one required id, optional company and location scoping, and a required map of field
 * values.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public record GetPosConnectorIntegrationSpecificConfigInfoPreSaveInputDto
{
    /// <summary>
    /// If the property is missing from the JSON, deserialization fails; a null or empty value fails
    /// validation.
    /// </summary>
    [JsonRequired]
    [Required]
    public string IntegrationDefinitionId { get; set; } = null!;

    public string? CompanyId { get; set; }
    public string? LocationId { get; set; }

    [JsonRequired][Required]
    public Dictionary<string, object?> ConfigFields { get; set; } = new();
}
