/*
 * Holds a company's postal address; the JsonPropertyName attributes fix the camelCase JSON names
 * whatever naming policy the System.Text.Json serializer uses.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Address of a company
/// </summary>
public class CompanyDetailsCoreAddress
{
    [JsonPropertyName("line1")]
    public string Line1 { get; set; }

    [JsonPropertyName("city")]
    public string City { get; set; }

    [JsonPropertyName("state")]
    public string State { get; set; }

    [JsonPropertyName("postalCode")]
    public string PostalCode { get; set; }

    [JsonPropertyName("countryCode")]
    public string CountryCode { get; set; }
}
