/*
 * Describes one delivery target: its contact channel and value, contact, organization and
 * notification names, and a template id. All properties are init-only.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record DistributionItem
{
    public ContactMethodType ContactMethod { get; init; }
    public string ContactMethodValue { get; init; } = string.Empty;
    public string ContactName { get; init; } = string.Empty;
    public string OrganizationName { get; init; } = string.Empty;
    public string NotificationName { get; init; } = string.Empty;
    public string TemplateId { get; init; } = string.Empty;
}
