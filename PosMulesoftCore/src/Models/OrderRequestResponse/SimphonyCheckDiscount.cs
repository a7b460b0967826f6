/*
 * SimphonyCheckDiscount stores its Total as a double, while tender and service charge totals are
 * decimal, so code adding them together needs an explicit conversion.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class SimphonyCheckDiscount
    {
        public int DiscountId { get; set; }
        public string Name { get; set; }
        public int Seat { get; set; }
        public string ReferenceText { get; set; }
        public double Total { get; set; }
        public bool IsAutomatic { get; set; }
        public List<SimphonyExtension> Extensions { get; set; }
    }
}
