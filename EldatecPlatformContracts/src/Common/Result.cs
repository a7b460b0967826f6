/*
 * Response envelope that the factories build with either data or an error, plus optional
 * pagination. IsSuccess is computed from both fields, so it holds only when no error is set and
 * data is not null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Common;

public record Result<T>
{
    [JsonPropertyName("data")]
    public T? Data { get; init; }

    [JsonPropertyName("pagination")]
    public Pagination? Pagination { get; init; }

    /// <summary>
    /// A success built with null data still reports false: AsSuccess(null).IsSuccess is false.
    /// </summary>
    [JsonPropertyName("isSuccess")]
    public bool IsSuccess => Error is null && Data is not null;

    [JsonPropertyName("error")]
    public Error? Error { get; init; }

    public static Result<T> AsSuccess(T? data) => new()
    {
        Data = data,
    };

    public static Result<T> AsError(Error? error) => new()
    {
        Error = error,
    };

    public static Result<T> AsError(string message, ErrorType errorType = ErrorType.GeneralError, Exception? exception = default) =>
        Result<T>.AsError(new Error(message, errorType, exception));
}
