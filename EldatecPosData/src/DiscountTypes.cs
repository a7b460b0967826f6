/*
 * Kinds of discount effect, serialized by name. None is 0, and the other members run from 1 to 5.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DiscountTypes
{
    None = 0,
    FreeItem = 1,
    FixedAmount = 2,
    Percentage = 3,
    PriceOverride = 4,
    ApplyItem = 5
}
