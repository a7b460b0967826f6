/*
 * Asks to change one organization setting. Both ids need three or more characters, and the value
 * travels as an optional string or an optional boolean.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Prinolor;

public class UpdateOrganizationSettingCommand
{
    [Required]
    [MinLength(3)]
    public string OrganizationId { get; set; } = null!;

    [Required]
    [MinLength(3)]
    public string SettingId { get; set; } = null!;

    public string? StringValue { get; set; }

    public bool? BooleanValue { get; set; }
}
