/*
 * The item lines of an online order. Items starts as an empty list.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class PosOnlineOrderDto
    {
        [JsonPropertyName("items")] 
        public List<OnlineOrderProductChoiceDto> Items { get; set; } = new List<OnlineOrderProductChoiceDto>();
    }
