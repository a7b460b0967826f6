/*
 * Record carrying one command for a kiosk's sentinel; every member except the idempotency key must
 * be set at construction, and the payload stays raw JSON.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Sentinel;

/// <summary>
/// A command addressed to a specific kiosk's sentinel.
/// </summary>
public record SentinelCommandEnvelope
{
    public required Guid CommandId { get; init; }

    public required string KioskId { get; init; }

    public required string CommandType { get; init; }

    public required JsonElement Payload { get; init; }

    public required DateTimeOffset IssuedAt { get; init; }

    public required string IssuedByUserId { get; init; }

    /// <summary>
    /// When null, the key is omitted from serialized JSON instead of written as null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public string? IdempotencyKey { get; init; }
}
