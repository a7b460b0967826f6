/*
 * SimphonyCheckTender records a payment: a decimal Total, a separate decimal charged tip,
 * reference text, and a list of extensions that starts null.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class SimphonyCheckTender
    {
        public int TenderId { get; set; }
        public string Name { get; set; }
        public decimal Total { get; set; }
        public decimal ChargedTipTotal { get; set; }
        public string ReferenceText { get; set; }
        public List<SimphonyExtension> Extensions { get; set; }
    }
}
