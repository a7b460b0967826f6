/*
 * Input for staff authentication with a staff user id and a one-time code, tied to a POS connector
 * configuration.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class StaffAuthenticateInputDto
{
    [JsonPropertyName("StaffUserId")]
    public string StaffUserId { get; set; } = string.Empty;

    [JsonPropertyName("OtpCode")]
    public string  OtpCode { get; set; } = string.Empty;
    
    /// <summary>
    /// The required modifier forces callers to set this in initializers, and System.Text.Json
    /// rejects input missing the key. [Required] adds DataAnnotations validation on top.
    /// </summary>
    [Required]
    public required string PosConnectorConfigurationId { get; set; } = default!;
}
