/*
 * Reports an organization's new locale code, optionally with the previous locale code and a
 * language code; TopicName is a fixed topic identifier.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record OrganizationLocaleChangedMessage
{
    public const string TopicName = "sbt-prinolor-organization-locale-changed";

    public required string OrganizationId { get; init; }
    public required string LocaleCode { get; init; }
    public string? PreviousLocaleCode { get; init; }
    public string? LanguageCode { get; init; }
}
