/*
 * Shared string constants: one equal to "PosConnectorException", a key for the connector exception
 * type, and a timeout tag.
 */
namespace Eldatec.Pos.Data.Exceptions;

public static class PosServiceExceptionConstants
{
    public const string PosConnectorException = nameof(PosConnectorException);
    public const string PosConnectorExceptionTypeKey = "PosConnectorExceptionType";
    public const string PosConnectorTimeout = "PosConnectorTimeout";
}
