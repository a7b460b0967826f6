/*
 * Promotion or comp on the order, with its own line id, an amount converted from cents and the
 * groups of order line ids it covers. Adjustments holds the type (PROMO or COMP) and the level
 * (ITEM or ORDER) the mapper sets.
 */
using System;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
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

}
