using System.Text.Json.Serialization;

namespace Pos.NCR.Models
{
    /// <summary>
    /// Shape of the PosData JSON kept on each menu item: the product id, the link group codes of its
    /// prices and its default options.
    /// </summary>
    public class NcrPosdata
    {
        public string ProductId { get; set; }
        public string SourceLinkGroupCode { get; set; }
        public List<LinkGroupId> LinkGroupIds { get; set; }
        public List<DefaultOption> DefaultOptions { get; set; }
    }

    /// <summary>
    /// Default modifier of an item, matched on link group and sales item.
    /// </summary>
    public class DefaultOption
    {
        [JsonPropertyName("linkGroupId")]
        public string LinkGroupId { get; set; }
        [JsonPropertyName("salesItemId")]
        public string SalesItemId { get; set; }
        [JsonPropertyName("defaultQuantity")]
        public int DefaultQuantity { get; set; }
        [JsonPropertyName("defaultReason")]
        public string DefaultReason { get; set; }
    }

    public class LinkGroupId
    {
        [JsonPropertyName("linkGroupCode")]
        public string LinkGroupCode { get; set; }
        [JsonPropertyName("sourceLinkGroupCode")]
        public string SourceLinkGroupCode { get; set; }
    }
}
