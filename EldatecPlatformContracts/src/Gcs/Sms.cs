/*
 * Extends Request with a phone number that serializes as JSON "phone".
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Gcs;

public record Sms : Request
{
    [JsonPropertyName("phone")] public string Phone { get; init; }
}
