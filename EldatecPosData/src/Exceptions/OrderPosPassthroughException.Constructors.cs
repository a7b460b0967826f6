/*
 * Adds a constructor that keeps the message in _errorMessage and also passes it to the base.
 */
namespace Eldatec.Pos.Data.Exceptions;

public partial class OrderPosPassthroughException
{
    public OrderPosPassthroughException(string message, Exception? innerException = null) : base(message, innerException)
    {
        _errorMessage = message;
    }
}
