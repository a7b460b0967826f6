/*
 * SimphonyCheckServiceCharge is a check-level charge with a decimal Total, an optional seat and
 * reference text, and a list of extensions that starts null.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class SimphonyCheckServiceCharge
    {
        public int ServiceChargeId { get; set; }
        public string Name { get; set; }
        public decimal Total { get; set; }
        public int Seat { get; set; }
        public string ReferenceText { get; set; }
        public List<SimphonyExtension> Extensions { get; set; }
    }
}
