/*
 * Header block of an Item86 message, mapped from snake_case JSON names by System.Text.Json. Every
 * field is an optional string, so a missing key stays null and no value is parsed or checked here.
 */
using System.Text.Json.Serialization;

namespace POS.VallaRen.Models;

public class Item86MessageHeader
{
    [JsonPropertyName("business_date")]
    public string? BusinessDate { get; set; }

    [JsonPropertyName("current_track_pool_state")]
    public string? CurrentTrackPoolState { get; set; }

    [JsonPropertyName("event_name")]
    public string? EventName { get; set; }

    [JsonPropertyName("message_guid")]
    public string? MessageGuid { get; set; }

    /// <summary>
    /// The timestamp and the business date are kept as raw strings, with no date parsing.
    /// </summary>
    [JsonPropertyName("message_timestamp")]
    public string? MessageTimestamp { get; set; }

    [JsonPropertyName("message_type")]
    public string? MessageType { get; set; }

    [JsonPropertyName("pos_menu_id")]
    public string? PosMenuId { get; set; }

    [JsonPropertyName("pos_release")]
    public string? PosRelease { get; set; }

    [JsonPropertyName("pos_version")]
    public string? PosVersion { get; set; }

    [JsonPropertyName("restaurant_id")]
    public string? RestaurantId { get; set; }
}
