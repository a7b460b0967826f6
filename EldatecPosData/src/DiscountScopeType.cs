/*
 * Scopes a discount can cover, serialized by name, with None at value 0.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DiscountScopeType
{
    None = 0,
    Order = 1,
    SingleItem = 2,
    MultipleItem = 3,
    OrderItem = 4,
}
