using System.Text.Json.Serialization;

namespace Pos.NCR.Models
{
    /// <summary>
    /// One menu of the menu list response.
    /// </summary>
    public class NCRMenuContentRoot
    {
        [JsonPropertyName("id")]
        public string? Id { get; set; }

        [JsonPropertyName("name")]
        public string? Name { get; set; }

        [JsonPropertyName("displayName")]
        public string? DisplayName { get; set; }
    }
}
