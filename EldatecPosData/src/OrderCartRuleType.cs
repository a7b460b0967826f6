/*
 * Kinds of order cart rule, serialized to JSON by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum OrderCartRuleType
{
    Discount,
    OrderCartRule,
    Promotion,
    SchedulePricing
}
