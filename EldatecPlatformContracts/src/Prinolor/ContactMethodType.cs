/*
 * Contact channels Email (0) and Sms (1), written to JSON by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Prinolor;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum ContactMethodType
{
    Email, Sms,
}
