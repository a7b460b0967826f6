/*
 * Wraps the menu list response, whose content array lists menus.
 */
using System.Text.Json.Serialization;

namespace Pos.NCR.Models
{
    public class NCRMenuRoot
    {
        [JsonPropertyName("content")]
        public List<NCRMenuContentRoot>? Content { get; set; }
    }
}
