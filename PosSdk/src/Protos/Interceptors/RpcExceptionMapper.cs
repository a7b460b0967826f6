/*
 * Translates exceptions into RpcException values for gRPC: the exception type picks the status
 * code, and connector exceptions also carry their data as response trailers.
 */
using System.Text;
using Grpc.Core;
using Eldatec.Pos.Data.Exceptions;
using Pos.Sdk.Exceptions;

namespace Pos.Sdk.Protos.Interceptors;

internal static class RpcExceptionMapper
{
    public static RpcException ToRpcException(this Exception sdkException)
    {
        // Switch arms are tried in order, so the first matching type wins; for transient HTTP
        // errors 429 becomes ResourceExhausted, 408 or 504 becomes DeadlineExceeded and any other
        // status becomes Unavailable, and unlisted types become Unknown.
        var statusCode = sdkException switch
        {
            ConnectorTimeoutException => StatusCode.Unavailable,
            PosTransientHttpException httpEx => httpEx.HttpStatus switch
            {
                429 => StatusCode.ResourceExhausted,
                408 or 504 => StatusCode.DeadlineExceeded,
                _ => StatusCode.Unavailable
            },
            InsufficientMenuItemsException => StatusCode.FailedPrecondition,
            OrderPosPassthroughException => StatusCode.Internal,
            ItemSoldOutException => StatusCode.Internal,
            NotAcceptingOrdersException => StatusCode.Internal,
            OrderPosUnknownException => StatusCode.Internal,
            PosUnavailableException => StatusCode.Unavailable,
            _ => StatusCode.Unknown
        };

        var trailers = sdkException is IPosConnectorException connectorException
            ? connectorException.GetFullMetadata()
            : new Metadata();
        return new RpcException(new Status(statusCode, sdkException.Message, sdkException), trailers);
    }

    public static Metadata GetFullMetadata(this IPosConnectorException exception)
    {
        var metadata = new Metadata();
        foreach (var (key, value) in exception.GetExceptionData())
        {
            // gRPC treats keys ending in -bin as binary, so the value is sent as UTF-8 bytes; a
            // null value becomes zero bytes.
            metadata.Add($"{key}-bin", Encoding.UTF8.GetBytes(value ?? string.Empty));
        }

        metadata.Add("exception_type", exception.GetType().Name);
            
        return metadata;
    }
}
