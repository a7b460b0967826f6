/*
 * Extension methods that wrap a value, an exception or an Error into a Result<T> by calling its
 * factory methods.
 */
namespace Eldatec.Platform.Contracts.Common.Extensions;

public static class ResultExtensions
{
    public static Result<T> AsSuccessResult<T>(this T? obj) => Result<T>.AsSuccess(obj);

    /// <summary>
    /// The exception's own message is used only when no message is given, and the kind defaults to
    /// GeneralError.
    /// </summary>
    public static Result<T> AsErrorResult<T>(this Exception exception, string? message = null,
            ErrorType errorType = ErrorType.GeneralError) =>
        Result<T>.AsError(message ?? exception.Message, errorType, exception);

    public static Result<T> AsErrorResult<T>(this Error error) => Result<T>.AsError(error);
}
