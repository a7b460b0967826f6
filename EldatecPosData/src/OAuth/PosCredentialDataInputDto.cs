/*
 * Input pairing an ID, empty by default, with optional POS credentials.
 */
namespace Eldatec.Pos.Data.OAuth;

public class PosCredentialDataInputDto
{
    public string Id { get; set; } = string.Empty;
    public PosCredentialsDataDto? PosCredentials { get; set; }
}
