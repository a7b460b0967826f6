/*
 * Newtonsoft.Json shapes for three service replies: a generic reply with a code, display text and
 * a string payload; an order reply whose Message is a nested success object; and a print status
 * reply.
 */
using Newtonsoft.Json;
using Pos.Oracle.Micros3700.Shared;

namespace IntegrationProxy.Core.Models
{
    [JsonObject]
    public class EldatecServiceResponse
    {
        [JsonProperty("Code")]
        public int Code { get; set; }

        [JsonProperty("DisplayMessage")]
        public string DisplayMessage { get; set; }

        [JsonProperty("Data")]
        public string Data { get; set; }
    }

    [JsonObject]
    public class EldatecResponse
    {
        [JsonProperty("Code")]
        public int Code { get; set; }

        [JsonProperty("OrderInvoiceNo")]
        public string OrderInvoiceNo { get; set; }

        [JsonProperty("DisplayMessage")]
        public string DisplayMessage { get; set; }

        [JsonProperty("Message")]
        public ReturnSuccessResponse Message { get; set; }
    }

    [JsonObject]
    public class PrintStatusResponse
    {

        [JsonProperty("Status")]
        public int Status { get; set; }

        /// <summary>
        /// The JSON key is the abbreviated StatusMsg, so renaming this property does not change
        /// serialization; the same holds for SystemStatusMessage below.
        /// </summary>
        [JsonProperty("StatusMsg")]
        public string StatusMessage { get; set; }

        [JsonProperty("SystemStatusMsg")]
        public string SystemStatusMessage { get; set; }

        [JsonProperty("PrintId")]
        public int PrintId { get; set; }
    }
}
