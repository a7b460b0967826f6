/*
 * Exception carrying a title, an HTTP status code and detail text for a problem-details style
 * error; the title also becomes the exception message.
 */
using System;
using System.Net;

namespace Eldatec.Platform.Core.Exceptions
{
    /// <summary>
    /// Carries the data of a ProblemDetails response.
    /// https://tools.ietf.org/html/rfc7807
    /// </summary>
    public class ProblemDetailsException : Exception
    {
        public string Title { get; protected set; }

        public HttpStatusCode StatusCode { get; protected set; }

        /// <summary>
        /// This constructor leaves it null, and only subclasses can set it through the protected
        /// setter.
        /// </summary>
        public string Detail { get; protected set; }

        public ProblemDetailsException(string title, HttpStatusCode statusCode)
            : base(title)
        {
            // A null title throws ArgumentNullException.
            Title = title ?? throw new ArgumentNullException(nameof(title));
            StatusCode = statusCode;
        }
    }
}
