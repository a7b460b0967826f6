using System.ComponentModel.DataAnnotations;
using System.Linq;
using Eldatec.Platform.Core.Common.Extensions;

namespace Eldatec.Platform.Contracts.Gsh;

/// <summary>
/// Represents a remote device command request.
/// </summary>
public record DeviceCommandRequest : IValidatableObject
{
    /// <summary>
    /// Gets the remote device identifiers.
    /// </summary>
    [Required]
    public IEnumerable<string> DeviceIds { get; init; } = Enumerable.Empty<string>();

    /// <summary>
    /// Gets the location identifier.
    /// </summary>
    [Required]
    public string LocationId { get; init; } = string.Empty;

    /// <summary>
    /// Gets the device command.
    /// </summary>
    [Required]
    public DeviceCommand Command { get; init; } = DeviceCommand.Empty;

    /// <summary>
    /// Gets the empty instance.
    /// </summary>
    public static DeviceCommandRequest Empty => new();

    /// <summary>
    /// Validates the command.
    /// </summary>
    /// <param name="validationContext">The validation context.</param>
    /// <returns>A collection of validation results.</returns>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        // Rejects both a null and an empty sequence; Required alone accepts an empty sequence.
        if (DeviceIds.IsNullOrEmpty())
        {
            yield return new ValidationResult($"The parameter {nameof(DeviceIds)} cannot be null or empty.");
        }

        // Validation does not recurse into nested objects, so the command's own rules are applied
        // here and its errors are passed through.
        foreach (var result in Command.Validate(new ValidationContext(Command)))
        {
            yield return result;
        }
    }
}
