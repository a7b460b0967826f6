namespace Eldatec.Pos.Data;

/// <summary>
/// Request model specific for a POS Coupon
/// </summary>
public class CouponDiscount
{
    /// <summary>
    /// Coupon code text as the customer enters it.
    /// </summary>
    public string Code { get; set; }
}
