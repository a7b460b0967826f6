using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

/// <summary>
///     The sole purpose of this thing is allow us to define discount behaviors.
///     This includes conditions for when a discount is allowed to be applied or
///     not.
/// </summary>
[JsonPolymorphic(IgnoreUnrecognizedTypeDiscriminators = true,
    UnknownDerivedTypeHandling = JsonUnknownDerivedTypeHandling.FallBackToBaseType)]
[JsonDerivedType(typeof(DiscountCartIncludesItemConditionDto), "CartIncludesItem")]
[JsonDerivedType(typeof(DiscountCartIncludesDiscountConditionDto), "CartIncludesDiscount")]
[JsonDerivedType(typeof(DiscountMinimumSubtotalConditionDto), "MinimumSubtotal")]
[JsonDerivedType(typeof(DiscountDayOfWeekConditionDto), "DayOfWeek")]
[JsonDerivedType(typeof(DiscountOrderTimeConditionDto), "OrderTime")]
[JsonDerivedType(typeof(DiscountAndConditionDto), "And")]
[JsonDerivedType(typeof(DiscountOrConditionDto), "Or")]
[JsonDerivedType(typeof(DiscountNotConditionDto), "Not")]
[JsonDerivedType(typeof(DiscountSingleConditionDto), "Single")]
[JsonDerivedType(typeof(DiscountCartIncludesCategoryConditionDto), "CartIncludesCategory")]
[JsonDerivedType(typeof(DiscountQualifiedItemsConditionDto), "QualifiedItems")]
[JsonDerivedType(typeof(DiscountDayAndTimeConditionDto), "DayAndTime")]
[JsonDerivedType(typeof(DiscountOrderTypeConditionDto), "OrderType")]
[JsonDerivedType(typeof(DiscountLocationInStatesConditionDto), "LocationInStates")]
[JsonDerivedType(typeof(DiscountCanOfferItemsConditionDto), "CanOfferItems")]
[JsonDerivedType(typeof(DiscountCanOfferCategoryConditionDto), "CanOfferCategory")]
public class DiscountConditionsDto
{
    // Do not reorder:
    [JsonPropertyOrder(0)]
    public DiscountConditionType Kind { get; set; }
}

/// <summary>
///     Kind  == CartIncludesItem
///     Apply this reward when some item IDs are in the cart
/// </summary>
public class DiscountCartIncludesItemConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Each subclass sets Kind in its constructor, so Kind always matches the JSON discriminator.
    /// </summary>
    public DiscountCartIncludesItemConditionDto()
    {
        Kind = DiscountConditionType.CartIncludesItem;
    }

    /// <summary>
    /// Number of units needed; null leaves it unspecified.
    /// </summary>
    public int? Quantity { get; set; }
    /// <summary>
    /// Defaults to an empty string rather than null.
    /// </summary>
    public string ItemId { get; set; } = string.Empty;
}

/// <summary>
/// Condition matched against the location's state. It has a discriminator, "LocationInStates".
/// </summary>
public class DiscountLocationInStatesConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to LocationInStates to match the discriminator.
    /// </summary>
    public DiscountLocationInStatesConditionDto()
    {
        Kind = DiscountConditionType.LocationInStates;
    }

    /// <summary>
    /// State codes to match. An empty list names no states.
    /// </summary>
    public List<string> StateCodes { get; set; } = new List<string>();
}

/// <summary>
///     Kind  == CartIncludesDiscount
///     Apply this reward when some discount IDs are in the cart
/// </summary>
public class DiscountCartIncludesDiscountConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to CartIncludesDiscount.
    /// </summary>
    public DiscountCartIncludesDiscountConditionDto()
    {
        Kind = DiscountConditionType.CartIncludesDiscount;
    }

    /// <summary>
    /// A decimal limit on redemptions; null means no limit is given here.
    /// </summary>
    public decimal? RedeemableLimit { get; set; }
    /// <summary>
    /// ID of the discount that must be in the cart. It defaults to an empty string.
    /// </summary>
    public string DiscountId { get; set; } = string.Empty;
}

/// <summary>
///     Kind  == MinimumSubtotal
///     Apply this reward when the subtotal is above this value
/// </summary>
public class DiscountMinimumSubtotalConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to MinimumSubtotal.
    /// </summary>
    public DiscountMinimumSubtotalConditionDto()
    {
        Kind = DiscountConditionType.MinimumSubtotal;
    }

    /// <summary>
    /// Decimal threshold. Order totals elsewhere are integer amounts, so the unit must match, for
    /// example 1500 against 15.00.
    /// </summary>
    public decimal MinimumSubtotal { get; set; }
}

/// <summary>
///     Kind  == DayOfWeek
///     Apply this reward on a selected day of the week
/// </summary>
public class DiscountDayOfWeekConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to DayOfWeek.
    /// </summary>
    public DiscountDayOfWeekConditionDto()
    {
        Kind = DiscountConditionType.DayOfWeek;
    }

    /// <summary>
    /// Day index as an int; null leaves the day unset. The mapping from numbers to days is not
    /// defined here.
    /// </summary>
    public int? DayOfWeek { get; set; }
}

/// <summary>
///     Kind  == OrderTime
///     Apply this reward during a specified moment (in time) of the day.
///     If these values are not presented, we can assume it is all day
/// </summary>
public class DiscountOrderTimeConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to OrderTime. Any missing bound is taken to mean all day.
    /// </summary>
    public DiscountOrderTimeConditionDto()
    {
        Kind = DiscountConditionType.OrderTime;
    }

    /// <summary>
    /// Start of the window as hour and minute, each nullable. For example, 11 and 30 give 11:30.
    /// </summary>
    public int? StartHour { get; set; }
    public int? StartMinutes { get; set; }
    /// <summary>
    /// End of the window. An end earlier than the start is not handled here.
    /// </summary>
    public int? EndHour { get; set; }
    public int? EndMinutes { get; set; }
}

/// <summary>
///     Kind  == And
///     Apply this reward when all conditions are met
/// </summary>
public class DiscountAndConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to And. QualifiedItems reuses this class and overrides Kind afterwards.
    /// </summary>
    public DiscountAndConditionDto()
    {
        Kind = DiscountConditionType.And;
    }

    /// <summary>
    /// Nested conditions. Each one is serialized polymorphically with its own discriminator.
    /// </summary>
    public List<DiscountConditionsDto> And { get; set; } = new List<DiscountConditionsDto>();
}

/// <summary>
///     Kind  == Or
///     Apply this reward when any condition is met
/// </summary>
public class DiscountOrConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to Or.
    /// </summary>
    public DiscountOrConditionDto()
    {
        Kind = DiscountConditionType.Or;
    }

    /// <summary>
    /// Nested conditions, any of which may be met. An empty list holds none.
    /// </summary>
    public List<DiscountConditionsDto> Or { get; set; } = new List<DiscountConditionsDto>();
}

/// <summary>
///     Kind  == Not
///     The condition works against this class only
///     Apply this reward when the wrapped condition is not met
/// </summary>
public class DiscountNotConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to Not and fills Not with an Empty condition so that it never starts as null.
    /// </summary>
    public DiscountNotConditionDto()
    {
        Kind = DiscountConditionType.Not;

        //Caution: 'null' is not supported in our front end
        Not = new DiscountEmptyConditionDto();
    }

    /// <summary>
    /// The wrapped condition is typed to the base class, so any registered subtype round-trips
    /// through JSON.
    /// </summary>
    public DiscountConditionsDto Not { get; set; }
}

/// <summary>
///     Kind  == Single
///     Only the first condition is counted, the rest should be ignored
///     Apply this reward when the wrapped condition is met
/// </summary>
public class DiscountSingleConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to Single and fills Single with an Empty condition so that it never starts as
    /// null.
    /// </summary>
    public DiscountSingleConditionDto()
    {
        Kind = DiscountConditionType.Single;

        //Caution: 'null' is not supported in our front end
        Single = new DiscountEmptyConditionDto();
    }

    /// <summary>
    /// The one wrapped condition.
    /// </summary>
    public DiscountConditionsDto Single { get; set; }
}

/// <summary>
/// Placeholder condition. It has no JsonDerivedType entry, so it is written with the base type's
/// contract and no subtype discriminator.
/// </summary>
public class DiscountEmptyConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to Empty; this is the default filler for Not and Single.
    /// </summary>
    public DiscountEmptyConditionDto()
    {
        Kind = DiscountConditionType.Empty;
    }
}

/// <summary>
///     Kind == CartIncludesCategory
///     Apply this reward when some categories IDs are in the cart
/// </summary>
public class DiscountCartIncludesCategoryConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to CartIncludesCategory.
    /// </summary>
    public DiscountCartIncludesCategoryConditionDto()
    {
        Kind = DiscountConditionType.CartIncludesCategory;
    }

    /// <summary>
    /// Number of units needed from the category; null leaves it unspecified.
    /// </summary>
    public int? Quantity { get; set; }
    /// <summary>
    /// Category ID; defaults to an empty string.
    /// </summary>
    public string CategoryId { get; set; } = string.Empty;
}

/// <summary>
///     Kind  == QualifiedItems
///     Apply this reward when all conditions are met
/// </summary>
public class DiscountQualifiedItemsConditionDto : DiscountAndConditionDto
{
    /// <summary>
    /// Runs after the base And constructor, so Kind ends up as QualifiedItems. The And list is
    /// inherited.
    /// </summary>
    public DiscountQualifiedItemsConditionDto()
    {
        Kind = DiscountConditionType.QualifiedItems;
    }
}

/// <summary>
///     Kind  == DayAndTime
///     Day of the week and time of the day
///     Apply this reward during a specified moment (in time) of the day and on the selected day of the week
/// </summary>
public class DiscountDayAndTimeConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to DayAndTime. Both parts start non-null, with their own Kind values.
    /// </summary>
    public DiscountDayAndTimeConditionDto()
    {
        Kind = DiscountConditionType.DayAndTime;
    }

    /// <summary>
    /// Nested objects declared by concrete type, so they serialize without a discriminator.
    /// </summary>
    public DiscountDayOfWeekConditionDto DaysOfWeek { get; set; } = new DiscountDayOfWeekConditionDto();
    public DiscountOrderTimeConditionDto OrderTimes { get; set; } = new DiscountOrderTimeConditionDto();
}

/// <summary>
/// Kind  == Order Type
/// Apply this reward if cart should be of any of the orders type.
/// </summary>
public class DiscountOrderTypeConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to OrderType.
    /// </summary>
    public DiscountOrderTypeConditionDto()
    {
        Kind = DiscountConditionType.OrderType;
    }
    /// <summary>
    /// Order type IDs, any of which may match.
    /// </summary>
    public List<string> OrderTypeIds { get; set; } = new List<string>();
}


/// <summary>
/// Kind == CanOfferItems
/// Apply this reward if an item ID can be offered
/// </summary>
public class DiscountCanOfferItemsConditionDto : DiscountConditionsDto
{
    /// <summary>
    /// Sets Kind to CanOfferItems.
    /// </summary>
    public DiscountCanOfferItemsConditionDto()
    {
        Kind = DiscountConditionType.CanOfferItems;
    }

    /// <summary>
    /// Number of units that can be offered; null leaves it unspecified.
    /// </summary>
    public int? Quantity { get; set; }
    /// <summary>
    /// Item ID; defaults to an empty string.
    /// </summary>
    public string ItemId { get; set; } = string.Empty;
}
