/*
 * Id and Name start as empty strings, so they stay non-null when the input omits them; the
 * optional text fields stay null instead.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

/// <summary>
/// One organization as Prinolor returns it.
/// </summary>
public record OrganizationResult
{
    public string Id { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string? ParentOrganizationId { get; init; }
    public OrganizationType OrganizationType { get; init; }
    public OrganizationStatus Status { get; init; }
    public string? Country { get; init; }
    public string? TimeZone { get; init; }
    public string? LocaleCode { get; init; }
}
