/*
 * Describes an NCR order. The integration sends it as the cart and gets the same shape back, then
 * reads ErrorDescription, Taxes, Totals, fees, Promotions, Status and AdditionalReferenceIds from
 * the response.
 */
using System.Collections.Generic;
using Pos.NCR.InStore.Core.Models.Mappers;

namespace Pos.NCR.InStore.Core.Models
{
    public class NCRInStoreOrderRequest
    {
        public string Channel { get; set; }
        public string Comments { get; set; }
        public Customer customer { get; set; }
        public string Currency { get; set; } = "USD";
        /// <summary>
        /// Starts as a new instance, so the check id can be assigned without a null check unless a
        /// mapper replaces it.
        /// </summary>
        public AdditionalReferenceIds AdditionalReferenceIds { get; set; } = new AdditionalReferenceIds();
        public string ErrorDescription { get; set; }
        public List<NCRFee> fees { get; set; }
        public Fulfillment fulfillment { get; set; }
        public Orderline[] OrderLines { get; set; }
        public int PartySize { get; set; } = 1;
        public NCRPayment[] Payments { get; set; }
        public string Source { get; set; }
        public string Status { get; set; }
        public bool TaxExempt { get; set; }
        public Taxe[] Taxes { get; set; }
        public object[] TotalModifiers { get; set; }
        public Total[] Totals { get; set; }
        public Promotion[] Promotions { get; set; }
        public string id { get; set; }
    }
}
