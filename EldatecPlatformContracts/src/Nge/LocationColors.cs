/*
 * Theme colors for a location and the request that upserts them, both serialized with
 * System.Text.Json under explicit camelCase names. Each color is an optional string paired with
 * its matching on-color. The request wraps a location id and one LocationColors value.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Color configuration for a location.
/// </summary>
public class LocationColors
{
    /// <summary>
    /// The explicit names fix the JSON keys whatever naming policy the serializer uses, so renaming
    /// a C# property does not change the wire format.
    /// </summary>
    [JsonPropertyName("primary")]
    public string? Primary { get; set; }

    [JsonPropertyName("onPrimary")]
    public string? OnPrimary { get; set; }

    [JsonPropertyName("secondary")]
    public string? Secondary { get; set; }

    [JsonPropertyName("onSecondary")]
    public string? OnSecondary { get; set; }

    [JsonPropertyName("tertiary")]
    public string? Tertiary { get; set; }

    [JsonPropertyName("onTertiary")]
    public string? OnTertiary { get; set; }

    [JsonPropertyName("surface")]
    public string? Surface { get; set; }

    [JsonPropertyName("onSurface")]
    public string? OnSurface { get; set; }

    [JsonPropertyName("background")]
    public string? Background { get; set; }

    [JsonPropertyName("onBackground")]
    public string? OnBackground { get; set; }

    [JsonPropertyName("error")]
    public string? Error { get; set; }

    [JsonPropertyName("onError")]
    public string? OnError { get; set; }
}

/// <summary>
/// Request to upsert location colors.
/// </summary>
public class UpsertLocationColorsRequest
{
    /// <summary>
    /// Both fields are nullable, so a request read without either key still constructs; nothing
    /// here checks that they are present.
    /// </summary>
    [JsonPropertyName("locationId")]
    public string? LocationId { get; set; }

    [JsonPropertyName("colors")]
    public LocationColors? Colors { get; set; }
}
