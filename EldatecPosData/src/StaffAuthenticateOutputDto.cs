/*
 * Result of staff authentication: staff and user ids, store id, access and refresh tokens with
 * their expiry values, name and email. The JSON keys are pinned in PascalCase. Non-nullable
 * strings start empty, so absent keys read as "".
 */
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class StaffAuthenticateOutputDto
{
    [JsonPropertyName("StaffUserId")]
    public string StaffUserId { get; set; } = string.Empty;

    [JsonPropertyName("UserId")] 
    public string? UserId { get; set; }

    [JsonPropertyName("StoreId")]
    public string StoreId { get; set; } = string.Empty;
    
    [JsonPropertyName("AccessToken")]
    public string AccessToken { get; set; } = string.Empty;

    [JsonPropertyName("RefreshToken")]
    public string RefreshToken { get; set; } = string.Empty;

    /// <summary>
    /// Expiry values are plain strings, so any parsing into times is left to the reader.
    /// </summary>
    [JsonPropertyName("AccessTokenExpires")]
    public string AccessTokenExpires { get; set; } = string.Empty;

    [JsonPropertyName("RefreshTokenExpires")]
    public string RefreshTokenExpires { get; set; } = string.Empty;

    [JsonPropertyName("FullName")] 
    public string? FullName { get; set; }

    [JsonPropertyName("Email")] 
    public string? Email { get; set; }
}
