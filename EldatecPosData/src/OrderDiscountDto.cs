using System.Collections.Generic;

namespace Eldatec.Pos.Data;

/// <summary>
///     This describes the teams' behavior with respect to showing discounts.
/// </summary>
public class OrderDiscountDto
{
    /// <summary>
    ///     Unique identifier for the discount (can be PosDiscountId value or Loyalty Promotion Id)
    /// </summary>
    public string DiscountId { get; set; }

    /// <summary>
    ///     Discount amount indicated in cents. If this field is left submitted, Percent should be blank.
    ///     Example: Submitting 100 in this filed indicates the discount is for 1.00
    /// </summary>
    public int Flat { get; set; }

    /// <summary>
    /// Points value of the discount; an int, so a missing value reads as 0, not as blank.
    /// </summary>
    public int Points { get; set; }

    /// <summary>
    ///     If Flat is left blank, this field must have a discount value. This is a percent value. Growth point discounts are
    ///     here.
    /// </summary>
    public int Percent { get; set; }

    /// <summary>
    ///     Human readable name of discount
    /// </summary>
    public string Name { get; set; }

    /// <summary>
    ///     Integration specific metadata, if informed by the POS
    /// </summary>
    public string? IntegrationMetadata { get; set; }

    /// <summary>
    ///     Discount Level object.
    /// </summary>
    public RewardLevelDto Level { get; set; }

    /// <summary>
    ///     This is if the integration needs to have custom data when the ticket is updated. If this data is submitted, the POS
    ///     always receives it back
    /// </summary>
    public string PosData { get; set; }

    /// <summary>
    ///     This will be deprecated.
    /// </summary>
    public double DiscountAmount { get; set; }

    /// <summary>
    ///     This will be deprecated
    /// </summary>
    public int ItemMaxDiscountedUnits { get; set; }

    /// <summary>
    ///     This will be deprecated
    /// </summary>
    public List<DiscountQualifying> DiscountQualifyings { get; set; } = new List<DiscountQualifying>();

    /// <summary>
    ///     This will be deprecated
    /// </summary>
    public List<DiscountOffer> DiscountOffers { get; set; } = new List<DiscountOffer>();
}

/// <summary>
/// Carries only an item ID; the list that holds it is marked for deprecation.
/// </summary>
public class DiscountQualifying
{
    public string ItemId { get; set; }
}

/// <summary>
/// Carries only an item ID; the list that holds it is marked for deprecation.
/// </summary>
public class DiscountOffer
{
    public string ItemId { get; set; }
}
