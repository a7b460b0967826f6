/*
 * Carries the data for updating an enrolled device and validates it through IValidatableObject.
 * DeviceId and LocationId must be non-empty and DeviceType must not be Unknown, and each failure
 * yields its own ValidationResult. The name, address, version, peripherals and test flag are
 * passed along unchecked.
 */
using System.ComponentModel.DataAnnotations;
using Eldatec.Platform.Core.Common.Extensions;

namespace Eldatec.Platform.Contracts.Gsh;

public record DeviceUpdateRequest : IValidatableObject
{
    [Required]
    public required string DeviceId { get; init; } = string.Empty;
    
    [Required]
    public required string LocationId { get; init; } = string.Empty;
    /// <summary>
    /// Defaults to Unknown, so a caller who leaves DeviceType out always fails the check in
    /// Validate.
    /// </summary>
    public DeviceType DeviceType { get; init; } = DeviceType.Unknown;
    public string? DeviceName { get; init; }
    public string? IpAddress { get; init; }
    public string? CurrentVersion { get; init; }
    public IEnumerable<EldatecPeripheral>? Peripherals { get; init; }
    public bool TestMode { get; init; }

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        // The checks are independent and run lazily, so a request with several faults gets one
        // result for each.
        if (this.DeviceId.IsNullOrEmpty())
        {
            yield return new ValidationResult($"The parameter {nameof(this.DeviceId)} cannot be null or empty.");
        }
        
        if (this.LocationId.IsNullOrEmpty())
        {
            yield return new ValidationResult($"The parameter {nameof(this.LocationId)} cannot be null or empty.");
        }

        if (this.DeviceType is DeviceType.Unknown)
        {
            yield return new ValidationResult($"The parameter {nameof(this.DeviceType)} cannot be unknown.");
        }
    }
}
