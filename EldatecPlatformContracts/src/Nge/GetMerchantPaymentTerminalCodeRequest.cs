/*
 * Request naming a payment integration and a location, with an optional "square" section that
 * currently declares no fields.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public class GetMerchantPaymentTerminalCodeRequest
{
    [JsonPropertyName("paymentIntegrationId")]
    public string PaymentIntegrationId { get; set; }

    [JsonPropertyName("locationId")]
    public string LocationId { get; set; }

    /// <summary>
    /// Nullable, so the section can be left out.
    /// </summary>
    [JsonPropertyName("square")]
    public SquareGetMerchantPaymentTerminalCodeRequest? Square { get; set; }
}

public class SquareGetMerchantPaymentTerminalCodeRequest
{
    
}
