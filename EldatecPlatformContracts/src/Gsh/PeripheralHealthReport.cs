/*
 * Describes one peripheral's health and validates itself through DataAnnotations. Validate yields
 * one result for a blank identifier and another for an Unknown status, so both can appear
 * together.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Gsh;


public record PeripheralHealthReport : IValidatableObject
{
	public string PeripheralId { get; init; } = string.Empty;

	public PeripheralType PeripheralType { get; init; }

	public HealthStatusType Status { get; init; }

	public string? StatusMessage { get; init; }

	public string? Description { get; init; }

	public string? Model { get; init; }

	public string? Serial { get; init; }

	public string? IpAddress { get; init; }

	/// <summary>
	/// Builds a new instance on each access; its identifier is empty, so it fails validation.
	/// </summary>
	public static PeripheralHealthReport Empty => new();

	public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
	{
		if (string.IsNullOrWhiteSpace(PeripheralId))
		{
			yield return new ValidationResult($"The parameter {nameof(PeripheralId)} cannot be null or empty.");
		}

		if (Status == HealthStatusType.Unknown)
		{
			yield return new ValidationResult($"The parameter {nameof(Status)} for '{PeripheralId}' cannot be {HealthStatusType.Unknown}.");
		}
	}
}
