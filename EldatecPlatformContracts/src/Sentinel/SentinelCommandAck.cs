using System.Diagnostics.CodeAnalysis;

namespace Eldatec.Platform.Contracts.Sentinel;

/// <summary>
/// Acknowledgement from a sentinel to the hub for a previously delivered
/// command.
/// </summary>
public record SentinelCommandAck
{
    /// <summary>
    /// Matches the CommandId of the envelope being acknowledged.
    /// </summary>
    public required Guid CommandId { get; init; }

    public required AckStatus Status { get; init; }

    public required DateTimeOffset AckedAt { get; init; }

    /// <summary>
    /// Optional, so a successful ack can leave it null.
    /// </summary>
    public string? FailureReason { get; init; }
}
