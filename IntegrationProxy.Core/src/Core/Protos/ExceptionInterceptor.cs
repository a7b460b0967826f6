/*
 * Turns failures in unary gRPC calls into RpcException, both for calls this service handles and
 * for calls it makes as a client. Each caught exception is logged and sent to Sentry. An
 * RpcException is rethrown unchanged, and any other exception becomes a new RpcException with
 * status Internal that carries the original message. On the client side this is done by replacing
 * the call's response task with a wrapped one, while headers, status and trailers pass through as
 * they are.
 */
using Grpc.Core;
using Grpc.Core.Interceptors;
using Eldatec.Pos.Agent.Client.Exceptions;
using Microsoft.Extensions.Logging;
using Sentry;
using System;
using System.Threading.Tasks;

namespace IntegrationProxy.Core.Protos;

public class ExceptionInterceptor : Interceptor
{
    private readonly ILogger<ExceptionInterceptor> logger;

    public ExceptionInterceptor(ILogger<ExceptionInterceptor> logger)
    {
        this.logger = logger;
    }

    public override async Task<TResponse> UnaryServerHandler<TRequest, TResponse>(TRequest request, ServerCallContext context, UnaryServerMethod<TRequest, TResponse> continuation)
    {
        try
        {
            // The catch order matters: RpcException comes first so an error that already has a
            // gRPC status keeps it, and the general Exception clause comes last so the API
            // exception gets its own log text.
            return await continuation(request, context);
        }
        catch (RpcException ex)
        {
            SentrySdk.CaptureException(ex);
            logger.LogError(ex, "Rpc Exception.");
            throw;
        }
        catch (PosServiceApiException ex)
        {
            logger.LogError(ex, "Pos Service Api Exception.");
            SentrySdk.CaptureException(ex);
            // Only the message reaches the caller; the stack trace and any inner exception stay in
            // the log and in Sentry.
            throw new RpcException(new Status(StatusCode.Internal, ex.Message));
        }
        catch (Exception ex)
        {
            logger.LogError(ex, "System Exception.");
            SentrySdk.CaptureException(ex);
            throw new RpcException(new Status(StatusCode.Internal, ex.Message));
        }
    }

    // Client-side unary interception to surface API errors as RpcException
    public override AsyncUnaryCall<TResponse> AsyncUnaryCall<TRequest, TResponse>(
        TRequest request,
        ClientInterceptorContext<TRequest, TResponse> context,
        AsyncUnaryCallContinuation<TRequest, TResponse> continuation)
    {
        var call = continuation(request, context);

        // Wrap the response task to translate exceptions without changing flow
        var wrapped = HandleResponse(call.ResponseAsync);

        // Only awaiting ResponseAsync goes through the translation; GetStatus,
        // ResponseHeadersAsync and the trailers still come straight from the original call.
        return new AsyncUnaryCall<TResponse>(
            wrapped,
            call.ResponseHeadersAsync,
            call.GetStatus,
            call.GetTrailers,
            call.Dispose);
    }

    private async Task<TResponse> HandleResponse<TResponse>(Task<TResponse> inner)
    {
        try
        {
            return await inner;
        }
        catch (RpcException ex)
        {
            SentrySdk.CaptureException(ex);
            logger.LogError(ex, "Rpc Exception.");
            throw;
        }
        catch (PosServiceApiException ex)
        {
            logger.LogError(ex, "Pos Service Api Exception.");
            SentrySdk.CaptureException(ex);
            throw new RpcException(new Status(StatusCode.Internal, ex.Message));
        }
        catch (Exception ex)
        {
            SentrySdk.CaptureException(ex);
            logger.LogError(ex, "System Exception.");
            throw new RpcException(new Status(StatusCode.Internal, ex.Message));
        }
    }
}
