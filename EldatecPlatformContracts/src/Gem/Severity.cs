/*
 * Event severity levels written by name; the numbers do not rise with severity.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Gem;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum Severity
{
    Information = 0,
    Debug = 1,
    Warning = 2,
    Error = 3,
    Insight = 4,
    Diagnostic = 5,
}
