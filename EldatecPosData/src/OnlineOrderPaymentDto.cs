/*
 * A payment applied when closing an open check, with integration, transaction and tender labels,
 * tender details, and pre-tip and tip amounts. Unlike OrderPaymentDto, TenderInfo starts as an
 * empty object here, and the amounts are plain ints starting at 0.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderPaymentDto
    {
        [JsonPropertyName("paymentIntegrationId")]
        [AssumeDefault("''")]
        public string? PaymentIntegrationId { get; set; }

        [JsonPropertyName("transactionId")]
        [AssumeDefault("''")]
        public string? TransactionId { get; set; }

        [JsonPropertyName("tender")]
        [AssumeDefault("''")]
        public string? Tender { get; set; }

        [JsonPropertyName("paymentIntegrationLabel")]
        [AssumeDefault("''")]
        public string? PaymentIntegrationLabel { get; set; }

        [JsonPropertyName("tenderInfo")] public TenderInfoDto TenderInfo { get; set; } = new TenderInfoDto();

        [JsonPropertyName("preTipTotal")] public int PreTipTotal { get; set; } = 0;
        [JsonPropertyName("tip")] public int Tip { get; set; } = 0;
    }
