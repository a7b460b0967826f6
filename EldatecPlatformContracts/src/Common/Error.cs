/*
 * An error result that carries a message, a category and an optional exception. JSON uses the
 * camelCase names, and the exception is never serialized.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Common;

/// <summary>
/// The lowercase positional parameters also become properties, and JsonIgnore keeps them out of
/// JSON so each value appears only once.
/// </summary>
public record Error([property: JsonIgnore] string message, [property: JsonIgnore] ErrorType errorType = ErrorType.GeneralError, [property: JsonIgnore] Exception? exception = null)
{
    [JsonPropertyName("message")]
    public string Message { get; init; } = message;

    [JsonPropertyName("errorType")]
    public ErrorType ErrorType { get; init; } = errorType;
    
    [JsonIgnore]
    public Exception? Exception { get; init; } = exception;
}
