/*
 * Sends one HTTP call and turns transport failures and HTTP error responses into Result<T> errors
 * instead of exceptions. Callers set HttpClient, BaseAddress, Path, query parameters, headers and
 * content, then call a verb method, which sets the method and hands off to SendAsync. SendAsync
 * validates, resolves the URI, and parses a 2xx body. Any other response goes to BuildErrorResult,
 * which tries a Result envelope, then problem details, then the raw text.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;
using Eldatec.Platform.Client.Common.Extensions;
using Eldatec.Platform.Client.Configuration;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Common.Extensions;
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.Extensions.Logging;
using Polly.CircuitBreaker;
using Polly.Timeout;

namespace Eldatec.Platform.Client.Common.Http;

internal class HttpRequest
{
    private const string Undefined = "UNDEFINED";

    private HttpRequestMessage Message { get; set; }

    internal HttpClient HttpClient { get; set; }

    internal Uri BaseAddress { get; set; }

    internal string Path { get; set; }

    /// <summary>
    /// Path followed by ToQueryString's output when any query parameter was added; otherwise just
    /// Path.
    /// </summary>
    internal string Endpoint => Path + (QueryParameters.Any() ? QueryParameters.ToQueryString() : string.Empty);

    internal HttpRequestHeaders Headers => Message.Headers;

    internal HttpContent Content { get => Message.Content; set => Message.Content = value; }

    internal List<KeyValuePair<string, string>> QueryParameters { get; set; } = [];

    internal HttpRequest()
    {
       Message = new();
    }

    public override string ToString() => Message.RequestUri?.ToString() ?? Undefined;

    public virtual async Task<Result<T>> GetAsync<T>()
    {
        Message.Method = new HttpMethod(HttpMethods.GET);
        return await SendAsync<T>();
    }

    public virtual async Task<Result<T>> PostAsync<T>()
    {
        Message.Method = new HttpMethod(HttpMethods.POST);
        return await SendAsync<T>();
    }
    public virtual async Task<Result<T>> PutAsync<T>()
    {
        Message.Method = new HttpMethod(HttpMethods.PUT);
        return await SendAsync<T>();
    }

    public virtual async Task<Result<T>> DeleteAsync<T>()
    {
        Message.Method = new HttpMethod(HttpMethods.DELETE);
        return await SendAsync<T>();
    }

    public async Task<Result<T>> SendAsync<T>()
    {
        Validate();
        Message.RequestUri = new Uri(BaseAddress, Endpoint);

        HttpResponseMessage response;
        try
        {
            // An HttpRequestMessage can be sent only once, so each HttpRequest serves a single
            // call and a new one is needed per request.
            response = await HttpClient.SendAsync(Message).ConfigureAwait(false);
        }
        catch (TaskCanceledException ex) when (!IsUserCancellation(ex))
        {
            // HttpClient.Timeout surfaces as a TaskCanceledException; cancellations that
            // IsUserCancellation detects are not caught here and reach the caller.
            return AsTimeoutError<T>(ex);
        }
        catch (TimeoutRejectedException ex)
        {
            return AsTimeoutError<T>(ex);
        }
        catch (BrokenCircuitException ex)
        {
            return Result<T>.AsError("The service is temporarily unavailable. Please try again later.", ErrorType.GeneralError, ex);
        }
        catch (HttpRequestException ex)
        {
            return Result<T>.AsError(ex.Message, ErrorType.GeneralError, ex);
        }

        var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

        try
        {
            if (IsSuccess(response))
            {
                // Only an exact application/json media type is deserialized; any other type goes
                // through Convert.ChangeType, so T must be string or convertible, e.g. body "42"
                // with T int gives 42.
                return response.Content.Headers.ContentType?.MediaType == "application/json"
                    ? JsonSerializer.Deserialize<T>(content, SerializerOptions.ReadOptions).AsSuccessResult()
                    : ((T)Convert.ChangeType(content, typeof(T))).AsSuccessResult();
            }

            return BuildErrorResult<T>(content, response.StatusCode);
        }
        catch (Exception ex)
        {
            // A JSON or conversion failure becomes an error whose message is the raw body.
            return Result<T>.AsError(content, ErrorType.GeneralError, ex);
        }
    }

    private static Result<T> BuildErrorResult<T>(string content, HttpStatusCode statusCode)
    {
        // An empty body, e.g. a 404 with no content, yields "Request failed with status code 404
        // (NotFound)." with ResourceNotFound.
        if (string.IsNullOrWhiteSpace(content))
        {
            return Result<T>.AsError($"Request failed with status code {(int)statusCode} ({statusCode}).", MapStatusCodeToErrorType(statusCode));
        }

        try
        {
            // The envelope counts only if it carries an Error or Data, since unrelated JSON
            // objects can still deserialize into an empty envelope.
            var envelope = JsonSerializer.Deserialize<Result<T>>(content, SerializerOptions.ReadOptions);
            if (envelope is not null && (envelope.Error is not null || envelope.Data is not null))
            {
                return envelope;
            }
        }
        catch (JsonException)
        {
        }

        try
        {
            var problem = JsonSerializer.Deserialize<ProblemDetailsResponse>(content, SerializerOptions.ReadOptions);
            // Problem details count only with a Detail or Title, and Detail is preferred as the
            // message.
            if (problem is not null && (problem.Detail.HasValue() || problem.Title.HasValue()))
            {
                var message = problem.Detail.HasValue() ? problem.Detail : problem.Title;
                // A positive status in the body overrides the HTTP status, e.g. a 400 response
                // carrying status 404 maps to ResourceNotFound.
                var resolvedStatusCode = problem.Status > 0 ? (HttpStatusCode)problem.Status : statusCode;
                return Result<T>.AsError(message, MapStatusCodeToErrorType(resolvedStatusCode));
            }
        }
        catch (JsonException)
        {
        }

        return Result<T>.AsError(content);
    }

    /// <summary>
    /// Statuses not listed, including all 5xx, map to GeneralError.
    /// </summary>
    private static ErrorType MapStatusCodeToErrorType(HttpStatusCode statusCode) => statusCode switch
    {
        HttpStatusCode.NotFound => ErrorType.ResourceNotFound,
        HttpStatusCode.BadRequest => ErrorType.InvalidRequest,
        HttpStatusCode.UnprocessableEntity => ErrorType.InvalidRequest,
        HttpStatusCode.Unauthorized => ErrorType.UnauthenticatedUser,
        HttpStatusCode.Forbidden => ErrorType.UnauthorizedUser,
        _ => ErrorType.GeneralError,
    };

    private void Validate()
    {
        if (HttpClient == null) throw new InvalidOperationException("HttpClient cannot be null. Please use HttpRequestBuilder.WithClient().");
        if (string.IsNullOrWhiteSpace(Path)) throw new InvalidOperationException("Path cannot be null or empty. Please use HttpRequestBuilder.WithEndpoint().");
        if (BaseAddress is null) throw new InvalidOperationException("BaseAddress cannot be null. Please use HttpRequestBuilder.WithBaseAddress().");
    }

    /// <summary>
    /// Only 200, 201 and 202 count as success; any other status, 204 and 3xx included, goes to
    /// BuildErrorResult.
    /// </summary>
    private static bool IsSuccess(HttpResponseMessage response) => HttpStatusCode.OK <= response.StatusCode && response.StatusCode <= HttpStatusCode.Accepted;

    /// <summary>
    /// A user cancellation needs a cancelled token and a cause other than TimeoutException, which
    /// HttpClient sets as the inner exception on its own timeout.
    /// </summary>
    private static bool IsUserCancellation(TaskCanceledException ex) => ex.InnerException is not TimeoutException && ex.CancellationToken.IsCancellationRequested;

    private static Result<T> AsTimeoutError<T>(Exception ex) => Result<T>.AsError("The request timed out before a response was received.", ErrorType.GeneralError, ex);

    private sealed record ProblemDetailsResponse
    {
        public string Title { get; init; }

        /// <summary>
        /// Stays 0 when the body has no status, which makes BuildErrorResult keep the HTTP status.
        /// </summary>
        public int Status { get; init; }

        public string Detail { get; init; }
    }
}
