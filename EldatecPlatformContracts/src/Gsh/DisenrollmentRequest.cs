/*
 * Asks to remove a device from a location and records the reason. Validate yields one
 * ValidationResult for each of the three strings that is null, empty or whitespace.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Gsh;

public record DisenrollmentRequest(string DeviceId, string LocationId, string Reason) : IValidatableObject
{
    /// <summary>
    /// Builds a new instance on each access. That instance fails all three checks, so it yields
    /// three results.
    /// </summary>
    public static DisenrollmentRequest Empty => new DisenrollmentRequest(string.Empty, string.Empty, string.Empty);
    
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (string.IsNullOrWhiteSpace(this.DeviceId))
        {
            yield return new ValidationResult($"The parameter {nameof(this.DeviceId)} cannot be null or empty.");
        }
        
        if (string.IsNullOrWhiteSpace(this.LocationId))
        {
            yield return new ValidationResult($"The parameter {nameof(this.LocationId)} cannot be null or empty.");
        }
        
        if (string.IsNullOrWhiteSpace(this.Reason))
        {
            yield return new ValidationResult($"The parameter {nameof(this.Reason)} cannot be null or empty.");
        }
    }
}
