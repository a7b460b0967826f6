/*
 * Reply to removing an order. IsSuccess reads false when the key is absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class RemoveOrderReplyDto
    {
        [JsonPropertyName("isSuccess")]
        public bool IsSuccess { get; set; } = default!;
    }
