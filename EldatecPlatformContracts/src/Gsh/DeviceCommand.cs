using System.ComponentModel.DataAnnotations;
using System.Collections.Immutable;
using System.Text.Json;

namespace Eldatec.Platform.Contracts.Gsh;

/// <summary>
/// Represents the remote command to be issued to a device.
/// </summary>
public record DeviceCommand : IValidatableObject
{
    /// <summary>
    /// The correlation identifier for the message.
    /// </summary>
    public Guid CorrelationId { get; init; } = Guid.NewGuid();

    /// <summary>
    /// The command identifier.
    /// </summary>
    [Required]
    public string CommandName { get; init; } = string.Empty;

    /// <summary>
    /// The payload collection used to process the remote command.
    /// </summary>
    // Because IImmutableDictionary doesn't support deserialization when storing into cache.
    public IDictionary<string, string> Payload { get; init; } = ImmutableDictionary<string, string>.Empty;

    /// <summary>
    /// The date and time that the command was sent.
    /// </summary>
    public DateTimeOffset DateSent { get; init; } = DateTimeOffset.UtcNow;

    /// <summary>
    /// Gets the empty instance.
    /// </summary>
    public static DeviceCommand Empty => new() { DateSent = DateTimeOffset.MinValue };

    /// <summary>
    /// Validates the command.
    /// </summary>
    /// <param name="validationContext">The validation context.</param>
    /// <returns>A collection of validation results.</returns>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        // Whitespace-only names fail here as well; the Required attribute alone would accept them.
        if (string.IsNullOrWhiteSpace(CommandName))
        {
            yield return new ValidationResult($"The parameter {nameof(CommandName)} cannot be null or empty.");
        }
    }
}
