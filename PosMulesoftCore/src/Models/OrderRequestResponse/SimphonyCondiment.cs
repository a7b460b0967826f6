/*
 * Plain condiment and prefix data with no JsonProperty attributes, so wire names follow the
 * serializer's naming settings.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    /// <summary>
    /// Condiment attached to a menu item.
    /// </summary>
    public class SimphonyCondiment
    {
        public int CondimentId { get; set; }
        public double Quantity { get; set; }
        public int DefinitionSequence { get; set; }
        public int PriceSequence { get; set; }
        public List<Prefixes> Prefixes { get; set; }
    }

    public class Prefixes
    {
        /// <summary>
        /// PrefixId is a non-nullable int here, so an unset prefix serializes as 0.
        /// </summary>
        public int PrefixId { get; set; }
    }

}
