/*
 * Asks to set an organization's locale. Annotations require an id of three or more characters and
 * a code of two or more.
 */
using System.ComponentModel.DataAnnotations;

namespace Eldatec.Platform.Contracts.Prinolor;

public class UpdateOrganizationLocaleCommand
{
    [Required]
    [MinLength(3)]
    public string OrganizationId { get; set; } = string.Empty;

    [Required]
    [MinLength(2)]
    public required string LocaleCode { get; set; }
}
