/*
 * Request body that updates one payment integration config for a location, together with its
 * default tender and flag; EnableAmazonOnePay here is non-nullable, so omitting it means false.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public class UpdateLocationPaymentIntegrationConfigRequest
{
    [JsonPropertyName("locationId")]
    public string LocationId { get; set; }

    [JsonPropertyName("config")]
    public PaymentIntegrationConfig Config { get; set; }

    [JsonPropertyName("defaultPaymentTender")]
    public string DefaultPaymentTender { get; set; }

    [JsonPropertyName("enableAmazonOnePay")]
    public bool EnableAmazonOnePay { get; set; }
}
