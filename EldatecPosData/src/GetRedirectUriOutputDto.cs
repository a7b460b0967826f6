/*
 * Output holding one redirect URI, which stays null until it is set.
 */
namespace Eldatec.Pos.Data;

public class GetRedirectUriOutputDto
{
    public string? RedirectUri { get; set; }
}
