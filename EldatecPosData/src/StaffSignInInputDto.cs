/*
 * Staff sign-in input: email or username, a password and the connector configuration id, which is
 * required.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Pos.Data;

public class StaffSignInInputDto
{
    public string? Email { get; set; }
    public string? Username { get; set; } = default!;
    public string Password { get; set; } = string.Empty;
    [Required]
    public required string PosConnectorConfigurationId { get; set; } = default!;

}
