/*
 * Holds an organization's currency symbol, code and placement, number separators and locale, with
 * only locale name and language code optional.
 */
using Eldatec.Platform.Core.Monetary;

namespace Eldatec.Platform.Contracts.Prinolor;

public record OrganizationLocaleConfig
{
    public required string CurrencyCode { get; init; }
    public required string CurrencySymbol { get; init; }
    public required CurrencyPlacement CurrencyPlacement { get; init; }
    public required string DecimalSeparator { get; init; }
    public required string ThousandsSeparator { get; init; }
    /// <summary>
    /// Being required, this value type must be set explicitly instead of silently defaulting to
    /// zero.
    /// </summary>
    public required int DecimalDigits { get; init; }
    public required string LocaleCode { get; init; }
    public string? LocaleName { get; init; }
    public string? LanguageCode { get; init; }
}
