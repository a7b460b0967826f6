/*
 * Carries device states as an immutable set, so equal entries collapse to one.
 */
using System.Collections.Immutable;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Gsh;

public record HealthDetails(ImmutableHashSet<DeviceStateDetails> DeviceStates)
{
}
