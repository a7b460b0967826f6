using System.Collections.Generic;

namespace Eldatec.Pos.Data;

/// <summary>
/// One chosen option (modifier). It can hold nested choices, so the structure is recursive.
/// </summary>
public class OptionChoiceDto
{
    /// <summary>
    /// The unique identifier of a Option (Modifier) Item
    /// </summary>
    public string ItemId { get; set; }
    /// <summary>
    /// Option group this choice belongs to.
    /// </summary>
    public string OptionGroupId { get; set; }
    /// <summary>
    /// Number of units of this option.
    /// </summary>
    public int Quantity { get; set; }

    /// <summary>
    /// Additional data the POS might need
    /// </summary>
    public string? PosData { get; set; }

    /// <summary>
    /// Optional modifier code, such as one that replaces, adds or removes a modifier.
    /// </summary>
    public OptionChoiceModifierCodeDto? ModifierCodeSelection { get; set; }

    /// <summary>
    /// Child options of this option. The list starts empty, and any code that walks it must
    /// recurse.
    /// </summary>
    public List<OptionChoiceDto> NestedChoices { get; set; } = new List<OptionChoiceDto>();

    /// <summary>
    /// Whether or not this Product Option was scanned by the POS
    /// </summary>
    public bool IsScanned { get; set; }

    /// <summary>
    /// Validated unit price; required when the POS uses validated prices for items
    /// </summary>
    public int? ValidatedUnitPrice { get; set; }
}

/// <summary>
/// Modifier code applied to an option choice.
/// </summary>
public class OptionChoiceModifierCodeDto
{
    /// <summary>
    /// The unique identifier of a Modifier Code
    /// </summary>
    public string? ModifierCodeId { get; set; }

    /// <summary>
    /// Additional data the POS might need
    /// </summary>
    public string? ModifierCodePosData { get; set; }

    /// <summary>
    /// Describes how the selection of this code affects the modifier set:
    /// Replace, Add or Remove. (currently only Replace is used by UI)
    /// </summary>
    public ModifierCodeBehaviorDto Behavior { get; set; }
}
