/*
 * Two-state integration health, Unhealthy or Healthy, serialized to JSON by name.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum IntegrationHealthStatus
{
    Unhealthy,
    Healthy
}
