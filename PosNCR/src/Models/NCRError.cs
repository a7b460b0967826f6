/*
 * Carries an error payload, mapping the details, errorType, message and statusCode JSON fields
 * through Newtonsoft attributes.
 */
using Newtonsoft.Json;

namespace Pos.NCR.Models
{
    public class NCRError
    {

        [JsonProperty("details")]
        public List<string>? Details { get; set; }

        [JsonProperty("errorType")]
        public string? ErrorType { get; set; }

        [JsonProperty("message")]
        public string? Message { get; set; }

        [JsonProperty("statusCode")]
        public int? StatusCode { get; set; }
    }
}
