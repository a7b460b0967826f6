/*
 * Guard helpers that return their input unchanged when it passes, so calls can be chained or
 * assigned, and otherwise throw or log. The null checks throw either a ProblemDetailsException
 * carrying an HTTP status or an exception of a caller-chosen type, while WarnIfNotSuccess logs a
 * warning and hands back a Result.
 */
using System.Net;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Core.Common.Extensions;
using Eldatec.Platform.Core.Exceptions;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Common.Extensions;

public static class ValidationExtensions
{
    public static TVal ThrowProblemDetailsExceptionIfNull<TVal>(this TVal value, string exceptionMessage, HttpStatusCode httpStatusCode = HttpStatusCode.BadRequest)
    {
        if (value is null)
        {
            throw new ProblemDetailsException(exceptionMessage, httpStatusCode);
        }

        return value;
    }

    public static string ThrowIfNullOrEmpty<TException>(this string value, string exceptionMessage)
        where TException : Exception
    {
        if (value.IsNullOrEmpty())
        {
            // Reuses ThrowIfNull by passing null, so an empty string gets the same exception type
            // and message as a null one.
            ThrowIfNull<string, TException>(null!, exceptionMessage);
        }

        return value!;
    }

    public static TVal ThrowIfNull<TVal, TException>(this TVal value, string exceptionMessage)
        where TException : Exception
    {
        if (value is null)
        {
            // TException is built by reflection through its one-string constructor, e.g. new
            // InvalidOperationException(message).
            throw Activator.CreateInstance(typeof(TException), exceptionMessage) as TException ?? new Exception(exceptionMessage);
        }

        return value;
    }

    public static Result<T> WarnIfNotSuccess<T>(this Result<T> value, string message, ILogger logger)
    {
        if (value?.IsSuccess != true)
        {
            logger.LogWarning("{message} - {error}", message, value?.Error?.Message);
        }

        return value ?? Result<T>.AsError(message);
    }
}
