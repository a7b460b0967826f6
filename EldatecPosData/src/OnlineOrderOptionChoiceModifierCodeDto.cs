/*
 * The modifier code applied to an option choice: its id, its POS data and a behavior value.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class OnlineOrderOptionChoiceModifierCodeDto
    {
        [JsonPropertyName("modifierCodeId")] public string? ModifierCodeId { get; set; }
        [JsonPropertyName("modifierCodePosData")] public string? ModifierCodePosData { get; set; }
        [JsonPropertyName("behavior")] public ModifierCodeBehaviorDto Behavior { get; set; }
    }
