using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Pos.Interface.GEM;
using Pos.Interface.Services.Notification.PosEvent;
using Pos.Sdk;

namespace PosSdkTests;

public class PosSdkHostTests
{
    [Fact]
    public async Task UsePosSdk_and_ConfigurePosSdk_host_the_sdk_without_the_platform_client()
    {
        var builder = WebApplication.CreateBuilder();
        builder.Configuration.AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["EventLog:Application"] = "pos-sdk",
            ["pos.url.api.webhook"] = "http://127.0.0.1:1/api",
            ["pos.url.api.config"] = "http://127.0.0.1:1/api/",
            ["pos.url.api.order"] = "http://127.0.0.1:1/api/",
            ["pos.url.api.snapshot"] = "http://127.0.0.1:1/api/",
            ["pos.key.api"] = "key",
        });
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        builder.UsePosSdk("pos-logs");
        await using var app = builder.Build();
        app.ConfigurePosSdk(app.Environment);
        await app.StartAsync();

        Assert.IsType<PosEventWorker>(app.Services.GetRequiredService<IPosEventWorker>());
        Assert.IsType<PosServiceWebhookApiClient>(app.Services.GetRequiredService<IPosServiceWebhookApiClient>());
        var address = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        using var http = new HttpClient { BaseAddress = new Uri(address) };
        Assert.Contains("gRPC client", await http.GetStringAsync("/"));
        Assert.Contains("version", await http.GetStringAsync("/version"));
        await app.StopAsync();
    }
}
