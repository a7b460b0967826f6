/*
 * Request body for closing an open check. It identifies the session, order and table and lists the
 * payments that settle the check.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class CloseOpenCheckRequestBody
    {
        [JsonPropertyName("sessionId")] public string? SessionId { get; set; }
        [JsonPropertyName("orderId")] public string? OrderId { get; set; }
        [JsonPropertyName("tableInfo")] public PosTableInfoDto TableInfo { get; set; } = new PosTableInfoDto();

        /// <summary>
        /// Starts as an empty list, so a body without this key still deserializes to zero payments
        /// rather than null.
        /// </summary>
        [JsonPropertyName("payments")]
        [AssumeDefault("[]")]
        public List<OnlineOrderPaymentDto> Payments { get; set; } = new List<OnlineOrderPaymentDto>();
    }
