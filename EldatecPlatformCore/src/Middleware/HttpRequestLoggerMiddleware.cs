/*
 * Writes one information entry per request before passing it on. The entry holds the method and
 * URL, the Referer header when present, and for POST, PUT and PATCH the body when its declared
 * length is 1 byte to 2 MiB. Buffering lets the body be read here and rewound for later
 * middleware.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Core.Middleware
{
   public class HttpRequestLoggerMiddleware : IMiddleware
   {
      #region Constructor

      public HttpRequestLoggerMiddleware(ILogger<HttpRequestLoggerMiddleware> logger)
      {
         this.Logger = logger;
      }

      #endregion

      #region IMiddleware

      public async Task InvokeAsync(HttpContext context, RequestDelegate next)
      {
         var request = context.Request;
         // Must come before the read: buffering makes Body seekable, so ReadBodyAsync can set
         // Position back to 0.
         request.EnableBuffering();

         // Logging happens before next, so the entry is written even if later middleware throws.
         this.Logger.LogInformation("{logMessage}", await BuildLogMessage(request));

         await next(context);
      }

      #endregion

      #region Private

      /// <summary>
      /// 2 * 1024 * 1024 bytes.
      /// </summary>
      private const int MaxBodyLength = 2_097_152;

      private readonly ILogger<HttpRequestLoggerMiddleware> Logger;

      internal static async Task<string> BuildLogMessage(HttpRequest request)
      {
         var logMessage = $"Full path: " +
                          $"{request.Method} " +
                          $"{request.GetFullPath()}";

         if (request.Headers.TryGetValue("Referer", out var referrerValue) &&
             !referrerValue.IsNullOrEmpty())
         {
            logMessage +=
              $"{Environment.NewLine}" +
              $"Referrer: {referrerValue.FirstOrDefault() ?? "unknown" }";
         }

         if ((request.Method == HttpMethods.Post || request.Method == HttpMethods.Put || request.Method == HttpMethods.Patch) &&
             HttpRequestLoggerMiddleware.BodyCanBeLogged(request))
         {
            // A read failure is put into the message instead of ending the request.
            try
            {
               logMessage += $"{Environment.NewLine}Payload: {await HttpRequestLoggerMiddleware.ReadBodyAsync(request)}";
            }
            catch (Exception exception)
            {
               logMessage += $"{Environment.NewLine}Payload: [Error reading stream: {exception.Message}]";
            }
         }

         return logMessage;
      }

      /// <summary>
      /// Only enable logging for a body of at most 2 MB of request size
      /// </summary>
      private static bool BodyCanBeLogged(HttpRequest request)
      {
         // A missing Content-Length, as with chunked uploads, fails the pattern and skips the
         // body, as does a length of 0.
         return request.Body is not null && request.ContentLength is > 0 and <= MaxBodyLength;
      }

      private static async Task<string> ReadBodyAsync(HttpRequest request)
      {
         request.Body.Position = 0;
         // leaveOpen keeps the request body open when the reader is disposed, and resetting
         // Position afterwards lets downstream code read the body from the start.
         using var reader = new StreamReader(request.Body, leaveOpen: true);
         
         var content = await reader.ReadToEndAsync();
               
         request.Body.Position = 0;
         
         return content;
      }

      #endregion
   }
}
