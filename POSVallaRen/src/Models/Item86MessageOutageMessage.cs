/*
 * Deserializes an Item86 outage message: a header plus product and topping outage lists, each
 * outage holding codes; every level may be null.
 */
using System.Text.Json.Serialization;

namespace POS.VallaRen.Models;

public class Outage
{
    [JsonPropertyName("codes")]
    public List<string>? Codes { get; set; }
}

public class Item86MessageOutageMessage
{
    [JsonPropertyName("header")]
    public Item86MessageHeader? Header { get; set; }

    [JsonPropertyName("product_outages")]
    public List<Outage>? ProductOutages { get; set; }

    [JsonPropertyName("topping_outages")]
    public List<Outage>? ToppingOutages { get; set; }
}
