/*
 * Request body for reading an open check, identified by session and table rather than by order id.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class GetOpenCheckRequestBody
    {
        [JsonPropertyName("sessionId")] public string? SessionId { get; set; }
        [JsonPropertyName("tableInfo")] public PosTableInfoDto TableInfo { get; set; } = new PosTableInfoDto();
    }
