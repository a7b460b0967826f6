using System.Net.Http;
using System.Net.Sockets;

namespace IntegrationProxy.Core.Services;

/// <summary>
/// Returns true for HTTP, socket, cancellation, timeout and I/O exceptions and their subclasses,
/// and false for anything else.
/// </summary>
internal static class NetworkErrors
{
    public static bool IsTransient(Exception ex) =>
        ex is HttpRequestException
        or SocketException
        or TaskCanceledException
        or TimeoutException
        or IOException;
}
