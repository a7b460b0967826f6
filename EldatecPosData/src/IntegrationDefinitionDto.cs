/*
 * Adds no members, so it has the same shape as the update record, including Id.
 */
namespace Eldatec.Pos.Data;

public record IntegrationDefinitionDto : IntegrationDefinitionUpdateDto
{
}
