/*
 * Exception that copies the title, status code and detail of a problem-details response into
 * properties; its message is the detail when present, otherwise the title.
 */
using Eldatec.Pos.Agent.Client.Models;
using System;
using System.Net;

namespace Eldatec.Pos.Service.Client.Exceptions;

public class PosServiceApiException : Exception
{
    public string Title { get; private set; }

    public HttpStatusCode StatusCode { get; private set; }

    public string? Detail { get; private set; }

    public PosServiceApiException(ProblemDetails problemDetailsResponse) : base(problemDetailsResponse.Detail ?? problemDetailsResponse.Title)
    {
        Title = problemDetailsResponse.Title;
        StatusCode = problemDetailsResponse.StatusCode;
        Detail = problemDetailsResponse.Detail;
    }

    /// <summary>
    /// Runs the first constructor, then replaces the status taken from the problem details with the
    /// HTTP response status.
    /// </summary>
    public PosServiceApiException(ProblemDetails problemDetailsResponse, HttpStatusCode responseStatusCode) : this(problemDetailsResponse)
    {
        StatusCode = responseStatusCode;
    }
}
