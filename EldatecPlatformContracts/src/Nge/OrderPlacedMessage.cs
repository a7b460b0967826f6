namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// Message sent when an order has been placed.
/// </summary>
public record OrderPlacedMessage
{
    /// <summary>
    /// The location ID where the order was placed.
    /// </summary>
    public required string LocationId { get; init; }

    /// <summary>
    /// The order event ID.
    /// </summary>
    public required string OrderEventId { get; init; }

    /// <summary>
    /// The kiosk session ID.
    /// </summary>
    public required string KioskSessionId { get; init; }

    /// <summary>
    /// The kiosk ID.
    /// </summary>
    public string? KioskId { get; init; }

    /// <summary>
    /// The organization ID.
    /// </summary>
    public string? OrganizationId { get; init; }
}
