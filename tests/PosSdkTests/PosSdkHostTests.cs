/*
 * Boots the POS SDK web host through UsePosSdk and ConfigurePosSdk. The first test runs a real
 * listener to check the registered services and the plain HTTP pages. The second runs the test
 * server to check that an RpcException thrown by a menu integration reaches a gRPC caller with its
 * status unchanged.
 */
using Google.Protobuf;
using Grpc.Core;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Moq;
using Pos.Interface.GEM;
using Pos.Interface.Services.Notification.PosEvent;
using Pos.Sdk;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;

namespace PosSdkTests;

public class PosSdkHostTests
{
    /// <summary>
    /// The configuration the SDK host reads when it is built; all endpoints point at loopback port
    /// 1.
    /// </summary>
    static readonly Dictionary<string, string?> Settings = new()
    {
        ["EventLog:Application"] = "pos-sdk",
        ["pos.url.api.webhook"] = "http://127.0.0.1:1/api",
        ["pos.url.api.config"] = "http://127.0.0.1:1/api/",
        ["pos.url.api.order"] = "http://127.0.0.1:1/api/",
        ["pos.url.api.snapshot"] = "http://127.0.0.1:1/api/",
        ["pos.key.api"] = "key",
    };

    [Fact]
    public async Task UsePosSdk_and_ConfigurePosSdk_host_the_sdk_without_the_platform_client()
    {
        var builder = WebApplication.CreateBuilder();
        builder.Configuration.AddInMemoryCollection(Settings);
        // Port 0 lets the OS choose a free port; the actual address is read back from
        // IServerAddressesFeature below.
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.UsePosSdk("pos-logs");
        await using var app = builder.Build();
        app.ConfigurePosSdk(app.Environment);
        await app.StartAsync();

        Assert.IsType<PosEventWorker>(app.Services.GetRequiredService<IPosEventWorker>());
        Assert.IsType<PosServiceWebhookApiClient>(app.Services.GetRequiredService<IPosServiceWebhookApiClient>());
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        using var http = new HttpClient { BaseAddress = new Uri(address) };
        // The root page and "/version" are served as plain HTTP alongside the gRPC services.
        Assert.Contains("gRPC client", await http.GetStringAsync("/"));
        Assert.Contains("version", await http.GetStringAsync("/version"));
        await app.StopAsync();
    }

    [Fact]
    public async Task An_RpcException_from_the_integration_reaches_the_client_with_its_status()
    {
        var menus = new Mock<IMenuPosIntegration>();
        menus.Setup(m => m.GetLocationInformation(It.IsAny<PosIntegrationConfig>())).ThrowsAsync(new RpcException(new Status(StatusCode.NotFound, "no location")));
        var builder = WebApplication.CreateBuilder();
        builder.Configuration.AddInMemoryCollection(Settings);
        // The test server runs in memory; the gRPC channel below goes through its handler instead
        // of a socket.
        builder.WebHost.UseTestServer();
        builder.UsePosSdk("pos-logs");
        // The mocks are registered as singletons, so the menu service uses the throwing mock.
        builder.Services.AddSingleton(menus.Object).AddSingleton(Mock.Of<IPosIntegrationConfigInteractor>());
        await using var app = builder.Build();
        app.ConfigurePosSdk(app.Environment);
        await app.StartAsync();
        var server = app.GetTestServer();
        using var channel = GrpcChannel.ForAddress(server.BaseAddress, new GrpcChannelOptions { HttpHandler = server.CreateHandler() });
        // The unary method is defined by hand, with its service and method names and protobuf
        // marshallers, so no generated client is needed.
        var method = new Method<IntegrationRequest, GetLocationInformationReply>(MethodType.Unary, "PosMenuIntegrationService", "GetLocationInformation",
            Marshallers.Create(m => m.ToByteArray(), IntegrationRequest.Parser.ParseFrom), Marshallers.Create(m => m.ToByteArray(), GetLocationInformationReply.Parser.ParseFrom));

        var error = await Assert.ThrowsAsync<RpcException>(() => channel.CreateCallInvoker().AsyncUnaryCall(method, null, new CallOptions(), new IntegrationRequest()).ResponseAsync);

        // Both the status code and the detail arrive unchanged.
        Assert.Equal((StatusCode.NotFound, "no location"), (error.StatusCode, error.Status.Detail));
        await app.StopAsync();
    }
}
