/*
 * Plan lifecycle state, activation mode and deployment timing enums, each written to JSON by
 * member name rather than by number.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Ecm;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PlanStatus
{
    Draft = 0,
    PendingDeployment = 1,
    Pending = 2,
    PendingActivation = 3,
    Activated = 4,
    Archived = 5
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PlanActivationMode
{
    Manual = 0,
    Automatic = 1,
    Scheduled = 2
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PlanDeploymentType
{
    Asap = 0,
    Scheduled = 1
}
