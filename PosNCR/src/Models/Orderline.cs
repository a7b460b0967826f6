/*
 * Plain data shapes for the lines, notes, promotions and payments of an order, mapped by property
 * name when the order client serializes and reads orders with Newtonsoft. After submit or
 * calculate settles, the client scans OrderLines: it takes lines whose fulfillmentResult contains
 * "Failed", then their Notes whose type contains "Failed", and joins ProductId.Value, Description
 * and each note value into the order's error text.
 */
namespace Pos.NCR.Models
{
    /// <summary>
    /// One order line; modifiers point at their parent line through ParentLineId.
    /// </summary>
    public class Orderline
    {
        public object Comments { get; set; }
        public string Description { get; set; }
        public double ExtendedAmount { get; set; }
        public string ItemType { get; set; }
        public string LineId { get; set; }
        /// <summary>
        /// Can be null; a line with null Notes contributes no text even when its fulfillmentResult
        /// reports a failure.
        /// </summary>
        public NCRNote[] Notes { get; set; }
        public string ParentLineId { get; set; }
        public object[] PriceModifiers { get; set; }
        public Productid ProductId { get; set; }
        public Quantity Quantity { get; set; }
        public double UnitPrice { get; set; }
        public string ModifierCode { get; set; }
        public string LinkGroupCode { get; set; }
        /// <summary>
        /// A null value counts as not failed, because the client checks for null before its
        /// "Failed" substring test.
        /// </summary>
        public string fulfillmentResult { get; set; }
        public bool OverridePrice { get; set; }
    }

    public class Productid
    {
        public string Value { get; set; }
        /// <summary>
        /// Defaults to "SKU", so a product id built in code without a type still sends one.
        /// </summary>
        public string Type { get; set; } = "SKU";
    }

    public class Quantity
    {
        public object UnitOfMeasure { get; set; }
        public object UnitOfMeasureLabel { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// Free-text note on an order line; NCR reports line failures as notes too.
    /// </summary>
    public class NCRNote
    {
        public string lineId { get; set; }
        public string typeLabel { get; set; }
        /// <summary>
        /// Matched with an ordinal, case-sensitive Contains("Failed"), so "failed" in lower case is
        /// not picked up.
        /// </summary>
        public string type { get; set; }
        public string value { get; set; }
    }

    /// <summary>
    /// A promotion on a group of order lines; Amount is in currency units.
    /// </summary>
    public class Promotion
    {
        public string LineId { get; set; }
        public string ReferenceId { get; set; }
        public string SupportingData { get; set; }
        public double Amount { get; set; }
        public int NumGuests { get; set; }
        public Orderlinegroup[] OrderLineGroups { get; set; }
        public Adjustments Adjustment { get; set; }

        public class Adjustments
        {
            public string Type { get; set; }
            public string Level { get; set; }
        }

        public class Orderlinegroup
        {
            public string LineId { get; set; }
            public object Name { get; set; }
            public string[] OrderLineIds { get; set; }
        }
    }

    /// <summary>
    /// A payment; Amount excludes the tip, which is carried in Gratuity, both in currency units.
    /// </summary>
    public class NCRPayment
    {
        public double Amount { get; set; }
        public string Description { get; set; }
        public double Gratuity { get; set; }
        public string LineId { get; set; }
        public object MaskedPan { get; set; }
        public string ReferenceId { get; set; }
        public string Token { get; set; }
        /// <summary>
        /// Status, SubType and Type start as "Paid", "Prepaid" and "Other"; these values remain
        /// unless code or the JSON sets them.
        /// </summary>
        public string Status { get; set; } = "Paid";
        public bool PayBalance { get; set; }
        public string SubType { get; set; } = "Prepaid";
        public string Type { get; set; } = "Other";
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        public string accountNumber { get; set; } = "";
        public Expiration expiration { get; set; }
        public string paymentTime { get; set; }
    }

    public class Expiration
    {
        public int month { get; set; }
        public int year { get; set; }
    }
}
