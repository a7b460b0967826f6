/*
 * Holds one page of organization search hits, with page size and total count. Each item carries
 * address, contact, status, type and locale data.
 */
using Eldatec.Platform.Contracts.Prinolor.Common;

namespace Eldatec.Platform.Contracts.Prinolor;

public record SearchOrganizationsResult
{
    public List<SearchOrganizationItem> Items { get; init; } = [];
    public int PageSize { get; init; }
    public int Total { get; init; }
}

public record SearchOrganizationItem
{
    public string Id { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string? Address1 { get; init; }
    public string? Address2 { get; init; }
    public string? City { get; init; }
    public string? State { get; init; }
    public string? ZipCode { get; init; }
    public string? Country { get; init; }
    public string? PhoneNumber { get; init; }
    public string? Email { get; init; }
    public string? TimeZone { get; init; }
    /// <summary>
    /// Unlike the other members this one is settable, so it can be filled in after the item is
    /// created.
    /// </summary>
    public Coordinates? Coordinates { get; set; }
    public OrganizationStatus Status { get; init; }
    public OrganizationType OrganizationType { get; init; }
    /// <summary>
    /// The default is a blank config with empty strings and zero decimal digits, so an item built
    /// without locale data still has a non-null LocaleConfig.
    /// </summary>
    public OrganizationLocaleConfig LocaleConfig { get; init; } = new() { CurrencyCode = "", CurrencySymbol = "", CurrencyPlacement = default, DecimalSeparator = "", ThousandsSeparator = "", DecimalDigits = 0, LocaleCode = "" };
}
