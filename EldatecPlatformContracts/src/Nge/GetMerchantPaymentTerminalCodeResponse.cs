/*
 * JSON shapes for pairing a payment terminal by code: a reply holding the code, a status request
 * sending that code with the payment integration and location ids, and a reply with a paired flag
 * and an optional device id.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public class GetMerchantPaymentTerminalCodeResponse
{
    [JsonPropertyName("code")]
    public string Code { get; set; }
}

public class GetMerchantPaymentTerminalCodePairStatusRequest
{
    [JsonPropertyName("paymentIntegrationId")]
    public string PaymentIntegrationId { get; set; }

    [JsonPropertyName("locationId")]
    public string LocationId { get; set; }

    [JsonPropertyName("code")]
    public string Code { get; set; }
}

public class GetMerchantPaymentTerminalCodePairStatusResponse
{
    [JsonPropertyName("paired")]
    public bool Paired { get; set; }

    [JsonPropertyName("deviceId")]
    public string? DeviceId { get; set; }
}
