/*
 * Carries an organization id with its type and the applied action.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record OrganizationChangedMessage
{
    public string Id { get; set; } = string.Empty;
    public OrganizationType OrganizationType { get; set; }
    public OrganizationAction Action { get; set; }
}
