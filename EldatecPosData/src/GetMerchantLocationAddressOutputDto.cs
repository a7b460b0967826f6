/*
 * Address part of a merchant location, read from snake_case JSON keys. Each field starts as an
 * empty string, so a missing key reads as "" rather than null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class GetMerchantLocationAddressOutputDto
{
    [JsonPropertyName("address_line1")]
    public string AddressLine1 { get; set; } = "";

    [JsonPropertyName("locality")]
    public string Locality { get; set; } = "";

    [JsonPropertyName("postal_code")]
    public string PostalCode { get; set; } = "";

    [JsonPropertyName("country")]
    public string Country { get; set; } = "";
}
