// Stand-in for the cloud side of the on-site agent: builds the host that serves the agent API,
// the NGE probe (GET /) and the Pusher Channels websocket server on one address.
using Azure.Storage.Blobs;

namespace AgentCloud;

public static class AgentCloudHost
{
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        var dataFolder = builder.Configuration["AgentCloud:DataFolder"] ?? Path.Combine(Path.GetTempPath(), "agent-cloud");
        var blobs = builder.Configuration["AgentCloud:BlobConnectionString"];
        builder.Services.AddSingleton(new AgentApi(dataFolder, blobs == null ? null : new BlobServiceClient(blobs), builder.Configuration["AgentCloud:AgentBlobContainer"] ?? "agent-uploads"));
        builder.Services.AddSingleton<PusherServer>();
        var app = builder.Build();
        app.UseWebSockets();
        app.MapGet("/", () => "ok");
        app.Services.GetRequiredService<AgentApi>().Map(app);
        app.Services.GetRequiredService<PusherServer>().Map(app);
        return app;
    }
}
