using System.Text.Json.Serialization;

namespace Pos.NCR.Models
{
    /// <summary>
    /// A category of the menu, with the menu items it lists and its day and time restrictions.
    /// </summary>
    public class SubMenu
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("name")]
        public string? Name { get; set; }

        [JsonPropertyName("displayName")]
        public string? DisplayName { get; set; }

        [JsonPropertyName("description")]
        public string? Description { get; set; }

        [JsonPropertyName("imageUrl")]
        public string? ImageUrl { get; set; }

        [JsonPropertyName("menuItemIds")]
        public List<string>? MenuItemIds { get; set; }

        [JsonPropertyName("restrictions")]
        public List<SubMenuRestriction>? Restrictions { get; set; }
    }

    /// <summary>
    /// A day name such as "MONDAY" with start and end times as "HH:mm".
    /// </summary>
    public class SubMenuRestriction
    {
        [JsonPropertyName("dayOfWeek")]
        public string? DayOfWeek { get; set; }

        [JsonPropertyName("startTime")]
        public string? StartTime { get; set; }

        [JsonPropertyName("endTime")]
        public string? EndTime { get; set; }
    }

    /// <summary>
    /// A menu entry pointing at its default sales item, or a quick combo when Type is "QUICK_COMBO".
    /// </summary>
    public class NCRMenuItem
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("type")]
        public string? Type { get; set; }

        [JsonPropertyName("defaultSalesItemId")]
        public string? DefaultSalesItemId { get; set; }

        [JsonPropertyName("description")]
        public string? Description { get; set; }

        [JsonPropertyName("shortDescription")]
        public string? ShortDescription { get; set; }

        [JsonPropertyName("imageUrl")]
        public string? ImageUrl { get; set; }

        [JsonPropertyName("displayName")]
        public string? DisplayName { get; set; }

        [JsonPropertyName("calories")]
        public string? Calories { get; set; }

        public string? caloricServingUnit { get; set; }

        public List<string>? daysOfWeekAvailable { get; set; }
    }

    /// <summary>
    /// A sellable item with its prices, link groups and default options. Available false means sold
    /// out.
    /// </summary>
    public class SalesItem
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("name")]
        public string? Name { get; set; }

        [JsonPropertyName("displayName")]
        public string? DisplayName { get; set; }

        [JsonPropertyName("description")]
        public string? Description { get; set; }

        [JsonPropertyName("shortDescription")]
        public string? ShortDescription { get; set; }

        [JsonPropertyName("imageUrls")]
        public List<string>? ImageUrls { get; set; }

        [JsonPropertyName("calories")]
        public string? Calories { get; set; }

        [JsonPropertyName("linkGroupIds")]
        public List<string>? LinkGroupIds { get; set; }

        [JsonPropertyName("currentPrice")]
        public decimal? CurrentPrice { get; set; }

        [JsonPropertyName("prices")]
        public List<SalesItemPrice>? Prices { get; set; }

        [JsonPropertyName("productId")]
        public string? ProductId { get; set; }

        [JsonPropertyName("defaultOptions")]
        public List<DefaultOption>? DefaultOptions { get; set; }

        [JsonPropertyName("available")]
        public bool Available { get; set; }
    }

    /// <summary>
    /// A price of a sales item inside one link group.
    /// </summary>
    public class SalesItemPrice
    {
        [JsonPropertyName("price")]
        public decimal Price { get; set; }

        [JsonPropertyName("linkGroupId")]
        public LinkGroupId? LinkGroupId { get; set; }
    }

    /// <summary>
    /// A group of options (modifiers) with its quantity restriction and the items it links.
    /// </summary>
    public class LinkGroup
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("name")]
        public string? Name { get; set; }

        [JsonPropertyName("displayName")]
        public string? DisplayName { get; set; }

        [JsonPropertyName("description")]
        public string? Description { get; set; }

        [JsonPropertyName("imageUrl")]
        public string? ImageUrl { get; set; }

        [JsonPropertyName("restriction")]
        public Restriction? Restriction { get; set; }

        [JsonPropertyName("linkedItemReferences")]
        public List<LinkedItemReference>? LinkedItemReferences { get; set; }
    }

    /// <summary>
    /// A modifier code; the name "No" marks a removing code.
    /// </summary>
    public class NCRModifierCode
    {
        [JsonPropertyName("modifierCode")]
        public string? ModifierCode { get; set; }

        [JsonPropertyName("name")]
        public string? Name { get; set; }

        [JsonPropertyName("displayName")]
        public string? DisplayName { get; set; }
    }

    /// <summary>
    /// A combo with a base price and its components.
    /// </summary>
    public class QuickCombo
    {
        public string? id { get; set; }
        public string? quickComboId { get; set; }
        public string? name { get; set; }

        [JsonPropertyName("description")]
        public string? Description { get; set; }

        [JsonPropertyName("imageUrl")]
        public string? ImageUrl { get; set; }

        public double basePrice { get; set; }
        public List<Component>? components { get; set; }
    }
}
