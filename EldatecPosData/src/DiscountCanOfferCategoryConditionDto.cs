/*
 * Discount condition of kind CanOfferCategory, holding a category id and an optional quantity.
 */
namespace Eldatec.Pos.Data;

public class DiscountCanOfferCategoryConditionDto : DiscountConditionsDto
{
    public int? Quantity { get; set; }

    public string CategoryId { get; set; } = string.Empty;

    public DiscountCanOfferCategoryConditionDto() => Kind = DiscountConditionType.CanOfferCategory;
}
