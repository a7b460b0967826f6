/*
 * Condition kinds for a discount, serialized by name. And, Or and Not combine other conditions,
 * while the remaining members each test one thing such as subtotal, day, time or cart contents.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DiscountConditionType
{
    Empty = 0,
    CartIncludesItem = 1,
    CartIncludesDiscount = 2,
    MinimumSubtotal = 3,
    DayOfWeek = 4,
    OrderTime = 5,
    And = 6,
    Or = 7,
    Not = 8,
    Single = 9,
    CanOfferItems = 10,
    CartIncludesCategory= 11,
    QualifiedItems = 12,
    DayAndTime = 13,
    CanOfferCategory = 14,
    OrderType = 15,
    LocationInStates = 16
}
