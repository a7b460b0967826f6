/*
 * Enums naming which last snapshot to reuse (kiosk, menu or both) and the sections of a menu
 * dataset snapshot, serialized as names.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Ecm
{
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum UseLastSnapshot
    {
        /// <summary>
        /// Both is 0, so an unset value means both.
        /// </summary>
        Both = 0,
        Kiosk = 1,
        Menu = 2,
    }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum MenuDatasetSnapshotSection
    {
        Categories = 0,
        ComboComponents = 1,
        ComboFamilies = 2,
        Combos = 3,
        Discounts = 4,
        MenuCategories = 5,
        MenuItems = 6,
        ModifierCodes = 7,
        ModifierGroups = 8,
        Modifiers = 9,
        PriceBooks = 10,
        Upsells = 11,
    }
}
