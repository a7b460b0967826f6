/*
 * Small JSON shapes for payment integration configuration: form values, a BIN range given as start
 * and end strings, a named URL, and key/value pairs with int or string keys. JsonPropertyName
 * fixes each property's JSON name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Form values keyed by field name, as entered for the fields a payment integration defines.
/// </summary>
public class FormValues : Dictionary<string, string>
{
}

public class PaymentIntegrationConfigBinRange
{
    [JsonPropertyName("start")]
    public string Start { get; set; }

    [JsonPropertyName("end")]
    public string End { get; set; }
}

public class PaymentIntegrationUrl
{
    [JsonPropertyName("name")]
    public string Name { get; set; }

    [JsonPropertyName("url")]
    public string Url { get; set; }
}

public class IntKeyValuePairType
{
    [JsonPropertyName("key")]
    public int Key { get; set; }

    [JsonPropertyName("value")]
    public string Value { get; set; }
}

public class StringKeyValuePairType
{
    [JsonPropertyName("key")]
    public string Key { get; set; }

    [JsonPropertyName("value")]
    public string Value { get; set; }
}

/// <summary>
/// Adds no members, so it serializes exactly as an int key with a string value.
/// </summary>
public class PaymentDeviceConnectionType : IntKeyValuePairType
{
}
