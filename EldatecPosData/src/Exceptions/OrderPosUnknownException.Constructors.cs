/*
 * Adds a constructor that stores the message in _errorMessage and forwards it to the base.
 */
namespace Eldatec.Pos.Data.Exceptions;

public partial class OrderPosUnknownException
{
    public OrderPosUnknownException(string message, Exception? innerException = null) : base(message, innerException)
    {
        _errorMessage = message;
    }
}
