/*
 * POS discount kinds, serialized by name, with explicit values from 0 to 4.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PosDiscountType
{
    None = 0,
    Item = 1,
    SubTotal = 2,
    Bogo = 3,
    Bundle = 4
}
