/*
 * Payment records attached to an order. OrderPaymentDto carries integration, transaction and
 * tender labels, optional tender details, nullable amounts, a transaction time and optional
 * vendor-specific data. TenderInfoDto holds card or stored-value details, and
 * OrderPaymentVendorSpecificDataDto wraps the OloInfo billing data with its key/value fields. The
 * nested payment objects are nullable, so readers must check each level before reading into it.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OrderPaymentDto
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

        [JsonPropertyName("tenderInfo")]
        public TenderInfoDto? TenderInfo { get; set; }

        /// <summary>
        /// Nullable amounts: null means the key was absent, which is distinct from an explicit 0.
        /// </summary>
        [JsonPropertyName("preTipTotal")]
        [AssumeDefault(0)]
        public int? PreTipTotal { get; set; }

        [JsonPropertyName("tip")]
        [AssumeDefault(0)]
        public int? Tip { get; set; }
        
        [JsonPropertyName("totalPaid")]
        [AssumeDefault(0)]
        public int? TotalPaid { get; set; }

        /// <summary>
        /// Non-nullable, so an absent key leaves DateTimeOffset's default value and a JSON null
        /// fails deserialization.
        /// </summary>
        [JsonPropertyName("paymentTransactionTime")]
        public DateTimeOffset PaymentTransactionTime { get; set; }

        [JsonPropertyName("vendorSpecificData")]
        public OrderPaymentVendorSpecificDataDto? VendorSpecificData { get; set; }
        
        [JsonPropertyName("paymentIntentId")] 
        public string? PaymentIntentId { get; set; }
    }
public class OrderPaymentVendorSpecificDataDto
    {
        [JsonPropertyName("oloInfo")]
        public OrderPaymentOloSpecificDataDto? OloInfo { get; set; }
    }
/// <summary>
/// Billing data under the OloInfo key: scheme, account and method ids plus free-form billing
/// fields.
/// </summary>
public class OrderPaymentOloSpecificDataDto
    {
        [JsonPropertyName("billingSchemeId")]
        public string? BillingSchemeId { get; set; }
        
        [JsonPropertyName("billingAccountId")] 
        public string? BillingAccountId { get; set; }
        
        [JsonPropertyName("billingMethod")] 
        public string? BillingMethod { get; set; }

        /// <summary>
        /// A list of pairs rather than a dictionary, so field order and repeated keys are kept. It
        /// starts empty.
        /// </summary>
        [JsonPropertyName("billingFields")] 
        public List<OloBillingFieldKeyValuePair> BillingFields { get; set; } = new();
    }
public class OloBillingFieldKeyValuePair
    {
        [JsonPropertyName("key")]
        public string? Key { get; set; }
        [JsonPropertyName("value")]
        public string? Value { get; set; }
    }
/// <summary>
/// The card and stored-value members are nullable and independent, so a tender may carry either,
/// both or neither.
/// </summary>
public class TenderInfoDto
    {
        [JsonPropertyName("cardInfo")]
        [AssumeDefault("{}")]
        public CardInfoDto? CardInfo { get; set; }
        [JsonPropertyName("storedValueInfo")]
        [AssumeDefault("{}")]
        public StoredValueInfoDto? StoredValueInfo { get; set; }
    }
public class StoredValueInfoDto
    {
        [JsonPropertyName("accountId")]
        [AssumeDefault("''")]
        public string? AccountId { get; set; }
        
        [JsonPropertyName("integrationMetadata")]
        [AssumeDefault("''")]
        public string? IntegrationMetadata { get; set; }
    }
/// <summary>
/// All card fields are strings, which keeps leading zeros intact, for example a LastFour of "0042"
/// or an ExpirationMonth of "07".
/// </summary>
public class CardInfoDto
    {
        [JsonPropertyName("cardType")] 
        [AssumeDefault("''")]
        public string? CardType { get; set; }
        
        [JsonPropertyName("lastFour")]
        [AssumeDefault("''")]
        public string? LastFour { get; set; }
        
        [JsonPropertyName("zipCode")]
        [AssumeDefault("''")]
        public string? ZipCode { get; set; }
        
        [JsonPropertyName("processorAuthCode")]
        [AssumeDefault("''")]
        public string? ProcessorAuthCode { get; set; }
        
        [JsonPropertyName("expirationMonth")]
        [AssumeDefault("''")]
        public string? ExpirationMonth { get; set; }
        
        [JsonPropertyName("expirationYear")]
        [AssumeDefault("''")]
        public string? ExpirationYear { get; set; }
        
        [JsonPropertyName("maskedCardNumber")]
        [AssumeDefault("''")]
        public string? MaskedCardNumber { get; set; }
        
    }
