#region

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using Eldatec.Platform.Core.Common.Extensions;

#endregion

namespace Eldatec.Platform.Contracts.Gsh;

/// <summary>
///     Represents an enrollment peripheral for a token.
/// </summary>
/// <param name="PeripheralId">The unique identifier for the peripheral device.</param>
/// <param name="PeripheralType">The type of peripheral device as an enumerated value.</param>
/// <param name="Description">The optional human-readable description of the peripheral device.</param>
/// <param name="Model">The hardware model, if any, for the peripheral device.</param>
/// <param name="Serial">The serial number, if any, of the peripheral device.</param>
/// <param name="IpAddress">The optional IP address, for IP enabled peripherals.</param>
public record EnrollmentPeripheral(
    string PeripheralId,
    PeripheralType PeripheralType,
    string? Description = null,
    string? Model = null,
    string? Serial = null,
    string? IpAddress = null) : IValidatableObject
{
    /// <summary>
    ///     Gets an empty <see cref="EnrollmentPeripheral" />.
    /// </summary>
    [JsonIgnore]
    public static EnrollmentPeripheral Empty => new EnrollmentPeripheral(string.Empty, PeripheralType.Unknown);

    #region IValidatableObject Members

    /// <summary>
    ///     Validates the specified object.
    /// </summary>
    /// <param name="validationContext">The validation context.</param>
    /// <returns>The result of the validation.</returns>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        // The check runs before the type check and does not stop there, so one peripheral can
        // yield both errors. IsNullOrEmpty comes from the platform extensions, so the exact test
        // depends on that helper.
        if (PeripheralId.IsNullOrEmpty())
        {
            yield return new ValidationResult($"The parameter {nameof(PeripheralId)} cannot be null or empty.");
        }

        // Unknown is the type that Empty uses, so an unfilled placeholder peripheral always fails
        // here.
        if (PeripheralType == PeripheralType.Unknown)
        {
            // The message embeds PeripheralId so the caller can tell which peripheral failed, and
            // it may be empty when the first check also failed.
            yield return new ValidationResult($"The parameter {nameof(PeripheralType)} for '{PeripheralId}' cannot be {PeripheralType.Unknown}.");
        }
    }

    #endregion
}
