/*
 * Merchant location read from snake_case JSON, with identity, address, timezone, capabilities,
 * status, merchant, locale, currency and business details. Every member is nullable, so any absent
 * key stays null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class GetMerchantLocationOutputDto
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("address")]
    public GetMerchantLocationAddressOutputDto? Address { get; set; }

    [JsonPropertyName("timezone")]
    public string? Timezone { get; set; }

    /// <summary>
    /// Null when the key is absent, which a reader can tell apart from an empty capabilities list.
    /// </summary>
    [JsonPropertyName("capabilities")]
    public List<string>? Capabilities { get; set; }

    [JsonPropertyName("status")]
    public string? Status { get; set; }

    [JsonPropertyName("merchant_id")]
    public string? MerchantId { get; set; }

    /// <summary>
    /// A country is also carried inside Address. The two are separate keys, and nothing here keeps
    /// them in step.
    /// </summary>
    [JsonPropertyName("country")]
    public string? Country { get; set; }

    [JsonPropertyName("language_code")]
    public string? LanguageCode { get; set; }

    [JsonPropertyName("currency")]
    public string? Currency { get; set; }

    [JsonPropertyName("business_name")]
    public string? BusinessName { get; set; }

    [JsonPropertyName("type")]
    public string? Type { get; set; }

    [JsonPropertyName("mcc")]
    public string? Mcc { get; set; }
}
