/*
 * Result of a staff sign-in: staff and user ids, store id, one-time code, optional access token,
 * name and email. Its StaffUserId and OtpCode keys match the ones StaffAuthenticateInputDto takes.
 * AccessToken is nullable and stays null when absent.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class StaffSignInOutputDto
{
    [JsonPropertyName("StaffUserId")]
    public string StaffUserId { get; set; } = string.Empty;

    [JsonPropertyName("UserId")] 
    public string? UserId { get; set; }

    [JsonPropertyName("StoreId")]
    public string StoreId { get; set; } = string.Empty;
    [JsonPropertyName("OtpCode")]
    public string OtpCode { get; set; } = string.Empty;
    [JsonPropertyName("AccessToken")]
    public string? AccessToken { get; set; }

    [JsonPropertyName("FullName")] 
    public string? FullName { get; set; }

    [JsonPropertyName("Email")] 
    public string? Email { get; set; }
}
