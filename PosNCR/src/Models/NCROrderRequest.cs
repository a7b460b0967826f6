using System.Text.Json.Serialization;

namespace Pos.NCR.Models
{
    /// <summary>
    /// The same shape serves as the order sent to NCR and the priced order read back.
    /// </summary>
    public class NCROrderRequest
    {
        public string SourceOrganization { get; set; }
        public string Channel { get; set; }
        public string Comments { get; set; }
        public Customer customer { get; set; }
        /// <summary>
        /// Defaults to "USD" unless set, or replaced by the value read back.
        /// </summary>
        public string Currency { get; set; } = "USD";
        /// <summary>
        /// Starts as an empty object, so it serializes as an object rather than null.
        /// </summary>
        public AdditionalReferenceIds AdditionalReferenceIds { get; set; } = new AdditionalReferenceIds();
        /// <summary>
        /// A non-empty value marks the response as failed.
        /// </summary>
        public string ErrorDescription { get; set; }
        public List<NCRFee> fees { get; set; }
        public Fulfillment fulfillment { get; set; }
        public Orderline[] OrderLines { get; set; }
        public string Owner { get; set; }
        /// <summary>
        /// Defaults to one guest.
        /// </summary>
        public int PartySize { get; set; } = 1;
        public NCRPayment[] Payments { get; set; }
        public string ReferenceId { get; set; }
        public string Source { get; set; }
        public string Status { get; set; }
        public bool TaxExempt { get; set; }
        public Taxe[] Taxes { get; set; }
        public object[] TotalModifiers { get; set; }
        public Total[] Totals { get; set; }
        public Promotion[] Promotions { get; set; }
        public string id { get; set; }
    }

    public class AdditionalReferenceIds
    {
        /// <summary>
        /// Only this name is pinned. Other properties take their JSON names from the serializer
        /// settings, which is why several are declared in lowercase.
        /// </summary>
        [JsonPropertyName("alohaCheckId")]
        public string AlohaCheckId { get; set; }
    }

    public class Customer
    {
        /// <summary>
        /// Defaults to the four-letter text "null", not a null reference, so an unset name is sent
        /// as that string.
        /// </summary>
        public string Name { get; set; } = "null";
        public object Email { get; set; }
        public object[] ExternalIds { get; set; }
        public string FirstName { get; set; }
        public object Id { get; set; }
        public string LastName { get; set; }
        public string Phone { get; set; }
        public string PhoneExtension { get; set; }
    }

    public class Fulfillment
    {
        public object Address { get; set; }
        public string LeadTimes { get; set; }
        public string Notes { get; set; }
        public string PickupDate { get; set; }
        public string PickupLocation { get; set; }
        public string Status { get; set; }
        public string StatusLabel { get; set; }
        public string Type { get; set; }
        public string TableId { get; set; }
        public string TypeLabel { get; set; }
        public bool AutoRelease { get; set; }
        public bool Catering { get; set; }
    }

    public class NCRFee
    {
        public string lineId { get; set; }
        public string type { get; set; }
        public double amount { get; set; }
    }

    public class Taxe
    {
        public string lineId { get; set; }
        public double amount { get; set; }
        public string description { get; set; }
        public bool isIncluded { get; set; }
    }

    public class Total
    {
        public double Value { get; set; }
        public object LineId { get; set; }
        /// <summary>
        /// Each total defaults to type "Net".
        /// </summary>
        public string Type { get; set; } = "Net";
    }
}
