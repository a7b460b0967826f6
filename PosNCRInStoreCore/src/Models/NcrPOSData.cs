/*
 * Shape of the PosData JSON on items and choices, which the mapper parses with Newtonsoft to get
 * the product id, link group code and default options.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Pos.NCR.InStore.Core.Models
{
    public class NcrPosdata
    {
        public string ProductId { get; set; }
        public string SourceLinkGroupCode { get; set; }
        // POSData for NCR
        public List<DefaultOption> DefaultOptions { get; set; }
    }
    public class DefaultOption
    {
        /// <summary>
        /// These attributes steer System.Text.Json only; Newtonsoft still binds this camelCase JSON
        /// because its default name matching ignores case.
        /// </summary>
        [JsonPropertyName("linkGroupId")]
        public string LinkGroupId { get; set; }
        [JsonPropertyName("salesItemId")]
        public string SalesItemId { get; set; }
        [JsonPropertyName("defaultQuantity")]
        public int DefaultQuantity { get; set; }
        [JsonPropertyName("defaultReason")]
        public string DefaultReason { get; set; }
    }
}
