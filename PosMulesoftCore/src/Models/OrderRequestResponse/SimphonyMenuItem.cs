/*
 * SimphonyMenuItem is an ordered menu item with a fractional Quantity, sequence numbers and
 * reference text. Its item-level discounts reuse SimphonyCheckDiscount, and both lists start null.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class SimphonyMenuItem
    {
        public int MenuItemId { get; set; }
        public double Quantity { get; set; }
        public int DefinitionSequence { get; set; }
        public int PriceSequence { get; set; }
        public string ReferenceText { get; set; }
        public List<SimphonyCheckDiscount> ItemDiscounts { get; set; }
        public List<SimphonyCondiment> Condiments { get; set; }
    }
}
