/*
 * Wraps each unary gRPC server call so that exceptions from the handler are logged and rethrown as
 * RpcException, which gRPC turns into a status for the client; streaming calls keep the base
 * behaviour.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;
using Microsoft.Extensions.Logging;
using Pos.Sdk.Exceptions;

namespace Pos.Sdk.Protos.Interceptors;

internal class ExceptionInterceptor : Interceptor
{
    private readonly ILogger<ExceptionInterceptor> logger;

    public ExceptionInterceptor(ILogger<ExceptionInterceptor> logger)
    {
        this.logger = logger;
    }

    public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(
        TRequest request,
        ServerCallContext context,
        UnaryServerMethod<TRequest, TResponse> continuation)
    {
        try
        {
            return await continuation(request, context);
        }
        catch (SdkException sdkException)
        {
            logger.LogError(sdkException, "An SdkException has been thrown. Message: {message}", sdkException.Message);
            throw sdkException.ToRpcException();
        }
        catch (Exception exception) when (exception is not RpcException)
        {
            logger.LogError(exception, "System Exception.");
            throw exception.ToRpcException();
        }
    }
}
