/*
 * Kinds of snapshot validation check, from menu cycles to duplicate barcodes, serialized to JSON
 * by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum SnapshotValidationType
{
    CycleInMenu,
    MenuImage,
    MaximunMenuLevel,
    MenuItemZeroPrice,
    MissingItemsInCategory,
    MissingModifierGroups,
    DuplicateBarcode
}
