/*
 * Request and reply shapes for a coupon lookup. A request carries the coupon code and session,
 * plus optional order, menu snapshot and device details. The reply holds three nullable outcome
 * slots: success with a discount, not found, or error. CouponReply itself does not limit how many
 * of these slots are set.
 */
namespace Eldatec.Pos.Data;

public class CouponRequest
{
    public string CouponCode { get; set; } = string.Empty;
    public string SessionId { get; set; } = string.Empty;
    public string? OrderId { get; set; }
    public PosOrderDto? Order { get; set; }
    public string? MenuSnapshotArtifactId { get; set; }
    public string? DeviceId { get; set; }
    public string? DeviceName { get; set; }
}

public class CouponDiscount
{
    public string Id { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string? PosData { get; set; }
    /// <summary>
    /// Stored as a whole-number long; the unit of the amount is not defined here.
    /// </summary>
    public long DiscountAmount { get; set; }
    public string ImageUrl { get; set; } = string.Empty;
    public string CouponCode { get; set; } = string.Empty;
    /// <summary>
    /// Starts as an empty list rather than null.
    /// </summary>
    public List<CouponDiscountItem> DiscountItems { get; set; } = new List<CouponDiscountItem>();
    public Boolean IsItemLevel { get; set; }
}

public class CouponDiscountItem
{
    public string ItemId { get; set; } = string.Empty;
}

public class CouponSuccess
{
    public CouponDiscount Discount { get; set; } = new CouponDiscount();
}

/// <summary>
/// Has no members, so only its presence as a non-null reply slot carries meaning.
/// </summary>
public class CouponNotFound { }

public class CouponError
{
    public string Id { get; set; } = string.Empty;
    public string ErrorMessage { get; set; } = string.Empty;
}


public class CouponReply
{
    public CouponSuccess? Success { get; set; }
    public CouponNotFound? NotFound { get; set; }
    public CouponError? Error { get; set; }
}
