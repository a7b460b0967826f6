using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data
{
    /// <summary>
    /// This represents the "DiscountConditionsPutDto" of the discounts export API.
    /// </summary>
    public class PosMenuDiscountDto
    {
        /// <summary>
        /// Discount identifier.
        /// </summary>
        public string Id { get; set; }
        /// <summary>
        /// Internal name.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// Name shown to customers.
        /// </summary>
        public string DisplayName { get; set; }
        /// <summary>
        /// Bar code value for scanning.
        /// </summary>
        public string BarCode { get; set; }

        /// <summary>
        ///     Coupon Code. If this is a welcome offer, they use 'WELCOME'
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        ///     List of codes.
        /// </summary>
        public List<string> DiscountCodes { get; set; } = new List<string>();

        /// <summary>
        ///     This determines if the code is required when redeeming. This option specifically is required if there is a Coupon
        ///     Code or stackable and unique discount code
        /// </summary>
        public bool IsCodeRequired { get; set; }

        /// <summary>
        ///     If the discount requires a single use code. This will be refactored to enable unique codes
        /// </summary>
        public bool RequireSingleUseCode { get; set; }

        /// <summary>
        ///     Describe this discount/coupon to the customer.
        /// </summary>
        public string ShortDescription { get; set; } = string.Empty;

        /// <summary>
        /// Defaults to an empty string, so image-less discounts have no null check to make.
        /// </summary>
        public string ImageUrl { get; set; } = string.Empty;

        /// <summary>
        ///     This is if the integration needs to have custom data when the ticket is updated. If this data is submitted, the POS
        ///     always receives it back
        /// </summary>
        public string? PosData { get; set; }

        /// <summary>
        ///     If this is a discount, Value, this could indicate percent, or actual price.
        /// </summary>
        public DiscountTypes DiscountTypeCase { get; set; }

        /// <summary>
        ///     Day the discount is valid
        /// </summary>
        public DateTime? StartDate { get; set; }

        /// <summary>
        ///     Day the discount is valid until
        /// </summary>
        public DateTime? EndDate { get; set; }

        /// <summary>
        ///     How the discount is applied when conditions are met:
        /// </summary>
        public DiscountApplicationMode Mode { get; set; }

        /// <summary>
        ///     This object describes the conditions required to qualify a coupon
        ///     See code below for all the possible conditions
        /// </summary>
        public DiscountConditionsDto? Condition { get; set; }

        /// <summary>
        /// Image set for the discount; null when there are no images.
        /// </summary>
        public MediaSetDto? Media { get; set; }

        /// <summary>
        /// Whether the discount is active. It defaults to false, so a new discount is inactive
        /// unless set.
        /// </summary>
        public bool IsActive { get; set; }

        /// <summary>
        /// Where the discount applies; null when no scope is set.
        /// </summary>
        public PosMenuDiscountScopeDto? Scope { get; set; }

        /// <summary>
        ///     Limit per cart this discount should allow.  (1 buy button -> up to qty 5)  Optional, depends on type.
        /// </summary>
        public int? MaxApplicationsPerOrder { get; set; }

        /// <summary>
        /// Integrator's rule type identifier
        /// </summary>
        public OrderCartRuleType RuleType { get; set; }

        /// <summary>
        /// This is for Fixed discount implementations
        /// </summary>
        public DiscountFixedAmountDto? FixedAmount { get; set; }

        /// <summary>
        /// This defines Free item discount implementations
        /// </summary>
        public DiscountFreeItemDto? FreeItem { get; set; }

        /// <summary>
        /// This defines Percentage discount implementations
        /// </summary>
        public DiscountPercentageDto? Percentage { get; set; }

        /// <summary>
        /// This defines Price Override implementations
        /// </summary>
        public DiscountPriceOverrideDto? PriceOverride { get; set; }

        /// <summary>
        /// This defines Apply Item implementations
        /// </summary>
        public DiscountApplyItemDto? ApplyItem { get; set; }
    }
}
