using System.Text.Json.Serialization;
using Eldatec.Pos.Data;

namespace Pos.NCR.Models
{
    /// <summary>
    /// Full menu document from menu-details. List properties start empty, so they are not null when
    /// the JSON omits them.
    /// </summary>
    public class NCRMenuDetailsRoot
    {
        [JsonPropertyName("name")]
        public string? Name { get; set; }

        [JsonPropertyName("displayName")]
        public string? DisplayName { get; set; }

        [JsonPropertyName("referenceId")]
        public string? ReferenceId { get; set; }

        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("menuType")]
        public string? MenuType { get; set; }

        [JsonPropertyName("orderModes")]
        public List<string> OrderModes { get; set; } = new List<string>();

        [JsonPropertyName("subMenus")]
        public List<SubMenu> SubMenus { get; set; } = new List<SubMenu>();

        [JsonPropertyName("menuItems")]
        public List<NCRMenuItem> MenuItems { get; set; } = new List<NCRMenuItem>();

        [JsonPropertyName("salesItems")]
        public List<SalesItem> SalesItems { get; set; } = new List<SalesItem>();

        [JsonPropertyName("linkGroups")]
        public List<LinkGroup> LinkGroups { get; set; } = new List<LinkGroup>();

        [JsonPropertyName("modifierCodes")]
        public List<NCRModifierCode> ModifierCodes { get; set; } = new List<NCRModifierCode>();

        [JsonPropertyName("quickCombos")]
        public List<QuickCombo> QuickCombos { get; set; } = new List<QuickCombo>();
    }

    /// <summary>
    /// A price level, referenced by id from Upsell.levelId.
    /// </summary>
    public class Level
    {
        public string? levelId { get; set; }
        public string? name { get; set; }
        public List<object>? prices { get; set; }
    }

    /// <summary>
    /// One part of a combo. Its item groups list the selectable items.
    /// </summary>
    public class Component        
    {
        public string? componentId { get; set; }
        public bool primary { get; set; }
        public string? name { get; set; }
        public List<ItemGroup>? itemGroups { get; set; }
    }

    public class ItemGroup
    {
        public List<Item>? items { get; set; }
        /// <summary>
        /// @ is needed because "default" is a C# keyword. It binds to the JSON name "default".
        /// </summary>
        public bool @default { get; set; }
    }

    /// <summary>
    /// An item id inside a group, with optional upsell prices per level.
    /// </summary>
    public class Item
    {
        public string? id { get; set; }
        public List<Upsell>? upsell { get; set; }
    }

    public class UpsellPrice
    {
        public double price { get; set; }
        public bool basePrice { get; set; }
    }

    public class Upsell
    {
        public string? levelId { get; set; }
        public bool partOfCombo { get; set; }
        public List<UpsellPrice>? prices { get; set; }
    }

    /// <summary>
    /// A reference from a link group to an item, with its factor, modifier code and calories.
    /// </summary>
    public class LinkedItemReference
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("itemFactor")]
        public int ItemFactor { get; set; }

        [JsonPropertyName("modifierCode")]
        public string? ModifierCode { get; set; } //"NONE"

        [JsonPropertyName("calories")]
        public string? Calories { get; set; }
    }

    /// <summary>
    /// Quantity limits for a group of options or modifiers. The ints default to 0 when the JSON
    /// omits them, so absent and zero read the same.
    /// </summary>
    public class Restriction
    {
        /// <summary>
        /// The maximum allowed quantity for this option (before upcharge).
        /// </summary>
        [JsonPropertyName("maxQuantity")]
        public int MaxQuantity { get; set; }

        /// <summary>
        /// The minimum required quantity for this option before the order can be submitted.
        /// </summary>
        [JsonPropertyName("minQuantity")]
        public int MinQuantity { get; set; }

        /// <summary>
        /// The number of free items allowed from collectively from the option group.
        /// </summary>
        [JsonPropertyName("freeQuantity")]
        public int FreeQuantity { get; set; }

        /// <summary>
        /// The default quantity to use for this option.
        /// </summary>
        [JsonPropertyName("defaultQuantity")]
        public int DefaultQuantity { get; set; }

        /// <summary>
        /// The maximum quantity that can be assigned to any one choice in the modifier collection.
        /// </summary>
        [JsonPropertyName("perOptionMaximum")]
        public int PerOptionMaximum { get; set; }

        /// <summary>
        /// The minimum quantity that must be assigned to any one choice in the modifier collection.
        /// </summary>
        [JsonPropertyName("perOptionMinimum")]
        public int PerOptionMinimum { get; set; }

        /// <summary>
        /// The maximum choices from an option group allowed to be selected before the POS blocks the user from making further selections and indicates that no more options can be chosen.
        /// </summary>
        [JsonPropertyName("maxDistinctOptions")]
        public int MaxDistinctOptions { get; set; }

        /// <summary>
        /// Indicates whether the associated POS should show the quickCombo option in the 'Recommended For You' tab or in the appropriate menu category.
        /// </summary>
        [JsonPropertyName("visibilityScope")]
        public string? VisibilityScope { get; set; } /*ALL_USERS		Offer this combo to everyone.
                                                        KIOSK_ONLY	Only show this combo at a self-service kiosk.
                                                        EMPLOYEES_ONLY		Only show this combo to POS staff.*/
    }

}
