/*
 * Tests how the gRPC exception interceptor turns exceptions into status codes and trailers, and
 * how GetPosConnectorException rebuilds a connector exception from an RpcException.
 */
using Eldatec.Pos.Data.Exceptions;
using Grpc.Core;
using Microsoft.Extensions.Logging.Abstractions;
using Pos.Interface.Exceptions;
using Pos.Sdk.Exceptions;
using Pos.Sdk.Protos.Interceptors;
using System.Text;

namespace PosSdkTests;

public class ExceptionMappingTests
{
    /// <summary>
    /// Runs a handler that throws the given exception through the interceptor's unary path with no
    /// server context, returning the RpcException it produces.
    /// </summary>
    private static async Task<RpcException> ThrowThroughInterceptor(Exception exception)
    {
        var interceptor = new ExceptionInterceptor(NullLogger<ExceptionInterceptor>.Instance);
        return await Assert.ThrowsAsync<RpcException>(() =>
            interceptor.UnaryServerHandler<string, string>("request", null!, (_, _) => throw exception));
    }

    /// <summary>
    /// Transient HTTP statuses map by code: 429 to ResourceExhausted, 504 to DeadlineExceeded, 502
    /// to Unavailable; the non-connector exceptions fall to Unknown.
    /// </summary>
    public static TheoryData<Exception, StatusCode> Cases => new()
    {
        { new ConnectorTimeoutException("slow", 5000), StatusCode.Unavailable },
        { new PosTransientHttpException(429, "busy"), StatusCode.ResourceExhausted },
        { new PosTransientHttpException(504, "gateway"), StatusCode.DeadlineExceeded },
        { new PosTransientHttpException(502, "bad gateway"), StatusCode.Unavailable },
        { new InsufficientMenuItemsException("too few"), StatusCode.FailedPrecondition },
        { new ItemSoldOutException("gone", ["i1"], [], []), StatusCode.Internal },
        { new PosUnavailableException("down"), StatusCode.Unavailable },
        { new SdkException("plain"), StatusCode.Unknown },
        { new InvalidOperationException("other"), StatusCode.Unknown },
    };

    [Theory]
    [MemberData(nameof(Cases))]
    public async Task Interceptor_maps_each_exception_to_its_status(Exception exception, StatusCode expected)
    {
        var rpc = await ThrowThroughInterceptor(exception);

        Assert.Equal(expected, rpc.StatusCode);
        Assert.Equal(exception.Message, rpc.Status.Detail);
        // Only connector exceptions get an exception_type trailer naming their type.
        Assert.Equal(exception is IPosConnectorException ? exception.GetType().Name : null, rpc.Trailers.GetValue("exception_type"));
    }

    [Fact]
    public async Task Connector_exception_data_travels_as_binary_trailers_and_is_read_back()
    {
        var rpc = await ThrowThroughInterceptor(new ItemSoldOutException("gone", ["i1", "i2"], ["m1"], []));

        // List data is joined with commas and sent in a "-bin" trailer, which gRPC treats as
        // binary metadata.
        Assert.Equal("i1,i2", Encoding.UTF8.GetString(rpc.Trailers.GetValueBytes("item_id-bin")!));
        var rebuilt = Assert.IsType<ItemSoldOutException>(rpc.GetPosConnectorException());
        Assert.Equal(["i1", "i2"], rebuilt.ItemIds);
        Assert.Equal(["m1"], rebuilt.ModifierIds);
    }

    [Fact]
    public void Reading_back_gives_null_without_exception_type_and_rebuilds_a_timeout()
    {
        // Without an exception_type trailer nothing is rebuilt.
        Assert.Null(new RpcException(new Status(StatusCode.Unknown, "x")).GetPosConnectorException());
        // The timeout's millisecond value survives ToRpcException and the rebuild.
        Assert.Equal(10, Assert.IsType<ConnectorTimeoutException>(new ConnectorTimeoutException("slow", 10).ToRpcException().GetPosConnectorException()).TimeoutExceededInMilliseconds);
    }
}
