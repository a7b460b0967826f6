using Newtonsoft.Json;

namespace Pos.Oracle.Simphony.Gen2.Core.Models.OrderRequestResponse
{
    // Service charge, tax and tender lines of SimphonyOrderResponse (same shapes as PosMulesoftCore's).
    public class SimphonyServiceChargeResponse
    {
        [JsonProperty("serviceChargeId")]
        public int ServiceChargeId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("seat")]
        public int Seat { get; set; }
    }

    public class SimphonyTaxisResponse
    {
        [JsonProperty("taxRateId")]
        public int TaxRateId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }
    }

    public class SimphonyTenderResponse
    {
        [JsonProperty("tenderId")]
        public int TenderId { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("total")]
        public decimal Total { get; set; }

        [JsonProperty("chargedTipTotal")]
        public decimal ChargedTipTotal { get; set; }
    }
}
