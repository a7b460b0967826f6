/*
 * Ways a discount can be applied, serialized by name, with explicit values starting at 1.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DiscountApplicationMode
{
    AutoApplied = 1,
    UserSelectable = 2,
    Code = 3,
    Prompt = 4
}
