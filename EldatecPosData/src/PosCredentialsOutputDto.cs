/*
 * Wraps acquired POS credentials. Because this is a record, equality compares PosCredentials using
 * that type's own equality.
 */
namespace Eldatec.Pos.Data;

public record PosCredentialsOutputDto
{
    public PosAcquiredCredentialsDto? PosCredentials { get; set; }
}
