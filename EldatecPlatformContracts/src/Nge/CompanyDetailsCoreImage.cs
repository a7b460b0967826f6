/*
 * Carries one image URL, read from and written to JSON as "url".
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public class CompanyDetailsCoreImage
{
    [JsonPropertyName("url")]
    public string Url { get; set; }
}
