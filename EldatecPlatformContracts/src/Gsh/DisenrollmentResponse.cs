/*
 * Outcome of a disenrollment; Message is null unless a caller supplies one.
 */
namespace Eldatec.Platform.Contracts.Gsh;

public record DisenrollmentResponse(bool Success, string? Message = null);
