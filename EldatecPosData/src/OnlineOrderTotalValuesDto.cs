/*
 * Totals of an online order as whole-number figures: subtotal, tax, total, amount due, tip,
 * service charge, discounts and charity, plus tax and fee breakdowns. Each figure reads 0 when its
 * key is absent, and nothing here checks that the figures agree.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderTotalValuesDto
    {
        [JsonPropertyName("subtotal")] public int Subtotal { get; set; }
        [JsonPropertyName("tax")] public int Tax { get; set; }
        [JsonPropertyName("total")] public int Total { get; set; }
        [JsonPropertyName("totalDueAmount")] public int TotalDueAmount { get; set; }
        [JsonPropertyName("tip")] public int Tip { get; set; }
        [JsonPropertyName("serviceCharge")] public int ServiceCharge { get; set; }
        [JsonPropertyName("discounts")] public int Discounts { get; set; }
        [JsonPropertyName("charityAmount")] public int CharityAmount { get; set; }

        /// <summary>
        /// Taxes and Fees start as empty lists, so readers can iterate them without a null check.
        /// </summary>
        [JsonPropertyName("taxes")]
        public List<OnlineOrderTaxLineItemDto> Taxes { get; set; } = new List<OnlineOrderTaxLineItemDto>();

        [JsonPropertyName("fees")]
        public List<OnlineOrderFeeLineItemDto> Fees { get; set; } = new List<OnlineOrderFeeLineItemDto>();
    }
