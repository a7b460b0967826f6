/*
 * A record whose Id is set only at init and maps to the lowercase JSON key id.
 */
using Newtonsoft.Json;

namespace IntegrationProxy.Core.Models
{
    public record InstallationInstance
    {
        [JsonProperty("id")]
        public string Id { get; init; }
    }
}
