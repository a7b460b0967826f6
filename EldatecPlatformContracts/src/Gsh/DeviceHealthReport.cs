/*
 * Holds one device's health snapshot and checks it through IValidatableObject, so DataAnnotations
 * validation runs these rules. Validate yields a result for each blank identifier and for an
 * Unknown status, then adds the results of each peripheral's own Validate using the same context.
 */
using System.ComponentModel.DataAnnotations;
using Eldatec.Platform.Core.Common.Extensions;

namespace Eldatec.Platform.Contracts.Gsh;

public record DeviceHealthReport : IValidatableObject
{
    public HealthDataType HealthDataType { get; init; } = HealthDataType.SelfHealthReport;
    public DateTimeOffset HealthDataTime { get; init; } = DateTimeOffset.UtcNow;
    /// <summary>
    /// LocationId and DeviceId start as empty strings, so a report built without them fails
    /// Validate.
    /// </summary>
    public string? LocationId { get; init; } = string.Empty;
    public string CompanyId { get; init; } = string.Empty;
    public string? DeviceId { get; init; } = string.Empty;
    public DeviceType DeviceType { get; init; }
    public string? DeviceName { get; init; }
    public string? IpAddress { get; init; }
    public string? CurrentVersion { get; init; }
    public HealthStatusType Status { get; init; } = HealthStatusType.Unknown;
    public string? StatusMessage { get; init; }
    public IEnumerable<PeripheralHealthReport>? Peripherals { get; init; }
    public Dictionary<string, string>? Telemetry { get; init; } = new();

    /// <summary>
    /// Each access returns a new instance, and that instance fails validation because its
    /// identifiers are empty and its Status is Unknown.
    /// </summary>
    public static DeviceHealthReport Empty => new();

    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        // The checks do not stop at the first failure, so a report with a blank DeviceId and an
        // Unknown status yields two results.
        if (string.IsNullOrWhiteSpace(DeviceId))
        {
            yield return new ValidationResult("The parameter DeviceId cannot be null or empty.");
        }

        if (string.IsNullOrWhiteSpace(LocationId))
        {
            yield return new ValidationResult("The parameter LocationId cannot be null or empty.");
        }

        if (string.IsNullOrWhiteSpace(CompanyId))
        {
            yield return new ValidationResult("The parameter CompanyId cannot be null or empty.");
        }
        // Unknown is the default, so a report that never sets Status fails here; the message
        // includes DeviceId, which may itself be blank.
        if (Status == HealthStatusType.Unknown)
        {
            yield return new ValidationResult($"The parameter {nameof(Status)} for '{DeviceId}' cannot be {HealthStatusType.Unknown}.");
        }

        if (Peripherals.IsNullOrEmpty()) yield break;

        foreach (var perifRes in Peripherals!.SelectMany(peripheral => peripheral.Validate(validationContext)))
        {
            yield return perifRes;
        }
    }
}
