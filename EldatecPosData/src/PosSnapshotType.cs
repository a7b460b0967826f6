/*
 * Kinds of POS snapshot, serialized by name. Values follow declaration order from zero, so
 * inserting a member shifts the numbers of all later ones.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PosSnapshotType
{
    LocationInformation,
    ConcessionList,
    ConcessionMenu,
    Menu,
    Tenders,
    OrderTypes,
    Item86,
    Discounts,
    Channels,
    Upsells,
    MenuMetadata,
    CustomFields,
    MenuItemDefinitions
}
