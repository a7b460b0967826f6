/*
 * Record for a JSON error body, bound by the lowercase names given on each property.
 */
using System.Net;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Agent.Client.Models
{
    public record ProblemDetails
    {
        [JsonPropertyName("title")]
        public string Title { get; init; } = string.Empty;

        [JsonPropertyName("status")]
        public int? Status { get; init; }

        [JsonPropertyName("statusCode")]
        public int? StatusCodeValue { get; init; }

        [JsonPropertyName("detail")]
        public string? Detail { get; init; }

        /// <summary>
        /// Status wins over statusCode, and 500 is used when both are absent; for example
        /// {"statusCode":404} gives NotFound.
        /// </summary>
        [JsonIgnore]
        public HttpStatusCode StatusCode => (HttpStatusCode)(Status ?? StatusCodeValue ?? 500);
    }
}
