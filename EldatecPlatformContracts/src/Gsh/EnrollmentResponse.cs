namespace Eldatec.Platform.Contracts.Gsh;

/// <summary>
///     Represents an enrollment response for a device.
/// </summary>
/// <param name="Device">The device enrolled by this transaction.</param>
public record EnrollmentResponse(EldatecDevice Device);
