/*
 * One line of an order: a menu item, or a modifier tied to its parent through ParentLineId. The
 * mapper leaves LineId null on suppressed default modifiers and drops those lines. Amounts are
 * doubles in currency units; Productid and Quantity hold the product reference and the count.
 */
using System;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class Orderline
    {
       
        public object Comments { get; set; }
        public string Description { get; set; }
        public double ExtendedAmount { get; set; }

        public string LineId { get; set; }
        public NCRNote[] Notes { get; set; }
        public string ParentLineId { get; set; }
        public object[] PriceModifiers { get; set; }
        public Productid ProductId { get; set; }
        public Quantity Quantity { get; set; }
        public double UnitPrice { get; set; }
        public string ModifierCode { get; set; }
        public string LinkGroupCode { get; set; }
        public string fulfillmentResult { get; set; }
        public bool OverridePrice { get; set; }
    }
    public class Productid
    {
        public string Value { get; set; }
        /// <summary>
        /// Defaults to SKU, but lines built by the mapper set MenuItemId instead.
        /// </summary>
        public string Type { get; set; } = "SKU";
    }
  
   public class Quantity
    {
        public object UnitOfMeasure { get; set; }
        public object UnitOfMeasureLabel { get; set; }
        public double Value { get; set; }
    }
}
