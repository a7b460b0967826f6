using System.Collections.Generic;

namespace Eldatec.Pos.Data;

public record MenuItemModifierDto
{
    public string? ModifierGroupId { get; set; }
    public string? ModifierMenuItemId { get; set; }
    public bool IsDefault { get; set; }
    public bool IsIncludedInItemPrice { get; set; }
    public int? MaxQuantity { get; set; }
    public int? MinQuantity { get; set; }
    public bool? IsInvisible { get; set; }
    public int? OverridePrice { get; set; }
    public bool? IsActive { get; set; }
    public bool? IsLocked { get; set; }
    /// <summary>
    /// An empty list is the default, so this is never null after construction; a deserializer can
    /// still assign null if the payload carries an explicit null.
    /// </summary>
    public List<string> OrderTypeAvailability { get; set; } = new();
}

/// <summary>
/// Every field but the two ids is nullable so that an unset value can be told apart from an
/// explicit zero or false.
/// </summary>
public record MenuItemModifierGroupOverrideDto
{
    public string? ParentMenuItemId { get; set; }
    public string? ModifierGroupId { get; set; }
    public bool? IsInvisible { get; set; }
    public int? MaxSelectionCount { get; set; }
    public int? MinSelectionCount { get; set; }
    public int? FreeModifierCount { get; set; }
    public int? FreeModifierSwaps { get; set; }
    public int? FreeModifierAmount { get; set; }
    public int? MaxAggregateCount { get; set; }
    public int? MinAggregateCount { get; set; }
    public bool? SliderMode { get; set; }
    public bool? SliderModeModifier { get; set; }
    public List<string> OrderTypeAvailability { get; set; } = new();
}

public class ModifierGroupDto
{
    // The internal identifier
    public string? Id { get; set; }
    // The user facing name of the modifier group.
    public string? Name { get; set; }

    public string? DisplayName { get; set; }

    public string? ImagePath { get; set; }

    // The maximum number of modifiers the customer may choose.
    public int? MaxSelectionCount { get; set; }

    // The minimum number of modifiers the customer must choose. If minSelectionCount = 0, the modifier group is optional
    public int? MinSelectionCount { get; set; }

    // All of the modifiers in the group.
    public List<ModifierDto>? Modifiers { get; set; }

    // The number of modifiers that are free.
    public int? FreeModifierCount { get; set; }

    // The number of modifier swaps that are free.
    public int? FreeModifierSwaps { get; set; }

    // Domain specific attributes.
    public ModifierGroupDomainSpecificAttributesDto? DomainSpecificAttributes { get; set; }

    // These codes are at the kitchen ticket level and can describe many characteristics about modifiers such as upsizing, undersizing, swapping etc.
    public List<ModifierGroupModifierCode>? ModifierCodes { get; set; }
    /// <summary>
    /// Unlike MaxSelectionCount, this field and the next are counted across the group in aggregate.
    /// </summary>
    public int? MaxAggregateCount { get; set; }

    // The minimum number of modifiers the customer must choose in this group for this specific item. If minSelectionCount = 0, the modifier group is optional
    public int? MinAggregateCount { get; set; }
    public int? IncrementStep { get; set; }
    public int? FreeModifierAmount { get; set; }
    public bool? SliderMode { get; set; }
    public bool? SliderModeModifier { get; set; }
    public ModifierGroupBehaviorDto? ModifierGroupBehavior { get; set; }

    public List<string> OrderTypeAvailability { get; set; } = new();
}

/// <summary>
/// TimeSlots may be null, which is distinct from an empty list of slots.
/// </summary>
public record AvailableTimesDto()
{
    public List<TimeSlot>? TimeSlots { get; set; }
}

/// <summary>
/// StartMinutes and EndMinutes are plain ints with no range check, so any bounds are up to the code
/// that reads them.
/// </summary>
public record TimeSlot()
{
    public int StartMinutes { get; set; }
    public int EndMinutes { get; set; }
    /// <summary>
    /// The start and end days are separate, so one slot can cross midnight into another day.
    /// </summary>
    public AvailableDayOfWeek? StartDayOfWeek { get; set; }
    public AvailableDayOfWeek? EndDayOfWeek { get; set; }
}

public record AvailableDayOfWeek()
{
    /// <summary>
    /// Value is explicitly null by default, so a missing day stays null rather than taking an enum
    /// default.
    /// </summary>
    public DayOfWeekTypeDto? Value { get; set; } = null;
    public int NullValue { get; set; }
    public int DayOfWeekCase { get; set; }
}
