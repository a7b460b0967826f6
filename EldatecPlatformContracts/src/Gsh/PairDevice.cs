/*
 * Request and response records for issuing a device registration code. The request names the
 * device, location, expiry and code type, each marked Required; the response returns the code, a
 * Base64 QR image and the expiry.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Gsh;

public record RegistrationCodeRequest
{
    [Required]
    public required string DeviceId { get; init; }

    [Required]
    public required string LocationId { get; init; }

    [Required]
    public required DateTime ExpirationDate { get; init; }

    [Required]
    public required RegistrationCodeType CodeType { get; init; }
}

public record RegistrationCodeResponse
{
    public required DateTime ExpiresOn { get; init; }
    public required string RegistrationCode { get; init; }
    public required string QrCodeBase64 { get; init; }
    public required string DeviceId { get; init; }
    public required string LocationId { get; init; }
}
