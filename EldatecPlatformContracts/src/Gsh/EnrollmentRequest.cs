#region

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#endregion

namespace Eldatec.Platform.Contracts.Gsh;

/// <summary>
///     Represents an enrollment request for a device.
/// </summary>
/// <param name="Device">The device to be enrolled.</param>
public record EnrollmentRequest(EnrollmentDevice Device) : IValidatableObject
{
    /// <summary>
    ///     Gets an empty <see cref="EnrollmentRequest" />.
    /// </summary>
    [JsonIgnore]
    public static EnrollmentRequest Empty => new EnrollmentRequest(EnrollmentDevice.Empty);

    #region IValidatableObject Members

    /// <summary>
    ///     Validates the specified object.
    /// </summary>
    /// <param name="validationContext">The validation context.</param>
    /// <returns>The result of the validation.</returns>
    public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
    {
        // Validation is handed straight to Device with the same context, so this request adds no
        // rules of its own. Whether peripherals get checked depends entirely on what
        // Device.Validate does.
        return Device.Validate(validationContext);
    }

    #endregion
}
