/*
 * Table reference used by the open-check requests, holding one nullable table id.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class PosTableInfoDto
    {
        [JsonPropertyName("tableId")]public string? TableId { get; set; }
    }
