/*
 * Describes a device being enrolled under a company and location, together with its peripherals,
 * and validates it. The device's own identifiers and type are checked first, then each
 * peripheral's validation results are appended. Every failure is reported in one sequence rather
 * than stopping at the first.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Eldatec.Platform.Core.Common.Extensions;

namespace Eldatec.Platform.Contracts.Gsh;

public record EnrollmentDevice(
    string DeviceId, 
    DeviceType DeviceType,
    string? DeviceName,
    string LocationId,
    string CompanyId,
    string? IpAddress,
    string? CurrentVersion,
    IEnumerable<EnrollmentPeripheral>? Peripherals,
    bool TestMode) 
    : IValidatableObject
{
    /// <summary>
    /// Placeholder instance that fails the DeviceId, DeviceType, LocationId and CompanyId checks,
    /// which gives four results. Its empty peripheral list adds none.
    /// </summary>
    public static EnrollmentDevice Empty => new EnrollmentDevice(
        DeviceId: string.Empty,
        DeviceType: DeviceType.Unknown,
        DeviceName: null,
        LocationId: string.Empty,
        CompanyId: string.Empty,
        IpAddress: null,
        CurrentVersion: null,
        Peripherals: Enumerable.Empty<EnrollmentPeripheral>(),
        TestMode: false);
    
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        if (string.IsNullOrWhiteSpace(this.DeviceId))
        {
            yield return new ValidationResult($"The parameter {nameof(this.DeviceId)} cannot be null or empty.");
        }
        
        if (this.DeviceType == DeviceType.Unknown)
        {
            yield return new ValidationResult($"The parameter {nameof(this.DeviceType)} cannot be {nameof(DeviceType.Unknown)}.");
        }
            
        if (string.IsNullOrWhiteSpace(this.LocationId))
        {
            yield return new ValidationResult($"The parameter {nameof(this.LocationId)} cannot be null or empty.");
        }

        if (string.IsNullOrWhiteSpace(this.CompanyId))
        {
            yield return new ValidationResult($"The parameter {nameof(this.CompanyId)} cannot be null or empty.");
        }

        // Ends the sequence when there are no peripherals, so only the device-level results above
        // are returned.
        if (this.Peripherals.IsNullOrEmpty())
        {
            yield break;
        }
        
        // Each peripheral is validated with the same context and its results are yielded in order.
        // Two faulty peripherals therefore both appear after the device-level failures.
        foreach (var validationResult in this.Peripherals.SelectMany(peripheral => peripheral.Validate(validationContext)))
        {
            yield return validationResult;
        }
    }
}
