/*
 * Extends the creation payload with an Id string that defaults to empty.
 */
namespace Eldatec.Pos.Data;

public record IntegrationDefinitionUpdateDto : IntegrationDefinitionCreateDto
{
    public string Id { get; set; } = string.Empty;
}
