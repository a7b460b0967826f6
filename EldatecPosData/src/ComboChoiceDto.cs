using System.Collections.Generic;

namespace Eldatec.Pos.Data;

/// <summary>
/// One combo line in an order, with the components chosen for it.
/// </summary>
public class ComboSelectionDto
{
    /// <summary>
    /// The unique identifier of a Combo
    /// </summary>
    public string? ComboId { get; set; }

    /// <summary>
    /// How many times this Combo was purchased
    /// </summary>
    public int Quantity { get; set; }

    /// <summary>
    /// The name is spelled "Comobo". Renaming it changes the serialized property name and breaks
    /// existing payloads. The list has no initializer, so it can be null.
    /// </summary>
    public List<ComboComponentSelectionDto> ComoboComponentSelection { get; set; }

    /// <summary>
    /// Additional data the POS might need
    /// </summary>
    public string? PosData { get; set; }

    /// <summary>
    /// Whether or not this Product Item was scanned by the POS
    /// </summary>
    public bool IsScanned { get; set; }

    /// <summary>
    /// Cart Item Identifier (optional). This indicates where this cart item belongs.
    /// </summary>
    public string? CartItemId { get; set; }
}

/// <summary>
/// One chosen combo component. The selection can come as a single ItemSelection or as an
/// ItemsSelection list; both are nullable.
/// </summary>
public class ComboComponentSelectionDto
{
    /// <summary>
    /// The unique identifier of a combo component
    /// </summary>
    public string? ComboComponentId { get; set; }

    /// <summary>
    /// Additional data the POS might need
    /// </summary>
    public string? PosData { get; set; }

    /// <summary>
    /// Selected Item/Items
    /// </summary>
    public ProductChoiceDto? ItemSelection { get; set; }

    /// <summary>
    /// Selected Item/Items
    /// </summary>
    public List<ProductChoiceDto>? ItemsSelection { get; set; }
}
