/*
 * Request body for adding items to an open check, naming the session, order and table. TableInfo
 * and Items start non-null, so an omitted key leaves an empty table info and an empty item list.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class AddOpenCheckRequestBody
    {
        [JsonPropertyName("sessionId")] public string? SessionId { get; set; }
        [JsonPropertyName("orderId")] public string? OrderId { get; set; }
        [JsonPropertyName("tableInfo")] public PosTableInfoDto TableInfo { get; set; } = new PosTableInfoDto();
        [JsonPropertyName("items")] 
        public List<OnlineOrderProductChoiceDto> Items { get; set; } = new List<OnlineOrderProductChoiceDto>();
    }
