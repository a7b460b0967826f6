/*
 * Event categories written to JSON by name; Undefined is 0, so an unset value reads as Undefined.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Gem;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum Category
{
    Undefined = 0,
    Email = 1,
    Cart = 2,
    Discount = 3,
    Menu = 4,
    Item = 5,
    Order = 6,
    Loyalty = 7,
    Modifier = 8,
    ModifierGroup = 9,
    Payment = 10,
    Sms = 11,
    Receipt = 12,
    System = 13,
    Service = 14,
    Selection = 15,
    Session = 16,
    Tip = 17,
    Tent = 18,
    Upsell = 19,
    Health = 20,
}
