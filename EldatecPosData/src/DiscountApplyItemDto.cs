/*
 * Discount type aimed at one item; the constructor fixes Kind to DiscountTypes.ApplyItem.
 */
namespace Eldatec.Pos.Data;

public record DiscountApplyItemDto : PosMenuDiscountTypeDto
{
    public string ItemId { get; set; }
    public bool ShouldSubtractPrice { get; set; }
    
    public DiscountApplyItemDto()
    {
        Kind = DiscountTypes.ApplyItem;
    }
}
