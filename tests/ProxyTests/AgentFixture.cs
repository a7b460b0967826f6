using AgentCloud;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Net.Client;
using IntegrationProxy.Proto.Protos;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

namespace ProxyTests;

/// <summary>
/// The stand-in cloud (agent API and Pusher) on a loopback port, and the agent as Program builds it
/// on a test server, keeping its files under a temporary application-data folder.
/// </summary>
public sealed class AgentFixture : IDisposable
{
    /// <summary>
    /// Key of the single configuration in the served file and the id sent when generating a code.
    /// </summary>
    public const string ConfigurationId = "pcc-1";
    public readonly string Root = Directory.CreateTempSubdirectory("proxy-tests-").FullName;
    public readonly WebApplication Cloud;
    public readonly HttpClient CloudClient;
    public readonly WebApplicationFactory<Program> Agent;
    public readonly CallInvoker Invoker;

    public AgentFixture()
    {
        // On Linux, .NET resolves the application-data folder from XDG_CONFIG_HOME, so the agent's
        // files land under Root/agent; this must be set before the agent is built.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "agent"));
        // Port 0 lets the cloud take any free port; the real address is read back after Start.
        Cloud = AgentCloudHost.Build(["--urls", "http://127.0.0.1:0", "--AgentCloud:DataFolder", Path.Combine(Root, "cloud")]);
        Cloud.Start();
        var cloudUrl = Cloud.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()!.Addresses.First();
        // Only host and port are passed, as the Pusher host for the agent.
        Environment.SetEnvironmentVariable("PUSHER_HOST", new Uri(cloudUrl).Authority);
        CloudClient = new HttpClient { BaseAddress = new Uri(cloudUrl) };
        // Written before the agent starts so the first configuration read finds a file.
        WriteConfiguration("Main Street", "1");
        Agent = new WebApplicationFactory<Program>().WithWebHostBuilder(builder => builder.ConfigureAppConfiguration((_, configuration) =>
            configuration.AddInMemoryCollection(new Dictionary<string, string?> { ["ApimEnvironmentEndpoints:Test"] = cloudUrl, ["NgeEnvironmentEndpoints:Test"] = cloudUrl })));
        // The gRPC channel uses the test server's handler, so calls stay in memory.
        Invoker = GrpcChannel.ForAddress(Agent.Server.BaseAddress, new GrpcChannelOptions { HttpHandler = Agent.Server.CreateHandler() }).CreateCallInvoker();
    }

    public string AgentFolder => Path.Combine(Root, "agent", "Eldatec", "IntegrationProxy");

    public T Get<T>() where T : notnull => Agent.Services.GetRequiredService<T>();

    /// <summary>The configuration the stand-in serves: by default a VallaRen site, whose health connector needs no POS.</summary>
    public void WriteConfiguration(string locationName, string syncVersion, JsonObject? posConfig = null, PosType posType = PosType.VallaRen, JsonArray? syncTimes = null)
    {
        Directory.CreateDirectory(Path.Combine(Root, "cloud"));
        File.WriteAllText(Path.Combine(Root, "cloud", "configurations.json"), new JsonObject
        {
            [ConfigurationId] = new JsonObject
            {
                ["posType"] = (int)posType, ["companyId"] = "company-1", ["locationId"] = "location-1", ["locationName"] = locationName, ["posAccessToken"] = "",
                ["posConnectorConfigurationId"] = ConfigurationId, ["posConfig"] = posConfig ?? new JsonObject { ["StoreID"] = "7" },
                ["blobConfig"] = new JsonObject { ["container"] = "menus", ["folder"] = "location-1", ["sasUri"] = "http://127.0.0.1/menus" },
                ["inventoryCheckConfig"] = new JsonObject { ["enabled"] = false, ["threshold"] = 0, ["intervalMinutes"] = 15 },
                ["menuSyncConfig"] = new JsonObject { ["syncTimes"] = syncTimes ?? new JsonArray() },
                ["proxySyncConfig"] = new JsonObject { ["syncInterval"] = 900000, ["syncVersion"] = syncVersion, ["pusherAppKey"] = "app-key", ["pusherCluster"] = "local" }
            }
        }.ToJsonString());
    }

    /// <summary>
    /// Asks the cloud for a code for ConfigurationId and returns the "code" field of the reply.
    /// </summary>
    public async Task<string> GenerateCode() =>
        (string)(await (await CloudClient.PostAsJsonAsync("/agent/generate-code", new { posConnectorConfigurationId = ConfigurationId })).Content.ReadFromJsonAsync<JsonObject>())!["code"]!;

    /// <summary>
    /// Calls are cloned because a JsonNode can belong to only one parent, and they are moved into a
    /// new array.
    /// </summary>
    public async Task<JsonArray> Recorded(string route) =>
        new((await CloudClient.GetFromJsonAsync<JsonArray>("/agent/recorded"))!.Where(call => (string)call!["route"]! == route).Select(call => call!.DeepClone()).ToArray());

    /// <summary>A unary call of the agent's ProxyActionService over gRPC.</summary>
    public Task<TResponse> Call<TRequest, TResponse>(string method, TRequest request) where TRequest : class, IMessage<TRequest>, new() where TResponse : class, IMessage<TResponse>, new() =>
        Invoker.AsyncUnaryCall(new Method<TRequest, TResponse>(MethodType.Unary, "ProxyActionService", method, Marshaller<TRequest>(), Marshaller<TResponse>()), null, new CallOptions(), request).ResponseAsync;

    /// <summary>
    /// Marshals messages with protobuf binary encoding, parsing into a new instance of T.
    /// </summary>
    private static Marshaller<T> Marshaller<T>() where T : class, IMessage<T>, new() => Marshallers.Create(message => message.ToByteArray(), new MessageParser<T>(() => new T()).ParseFrom);

    public void Dispose()
    {
        // The agent is disposed before the cloud it talks to.
        Agent.Dispose();
        Cloud.DisposeAsync().AsTask().Wait();
        try { Directory.Delete(Root, true); } catch (IOException) { } // a late log line may still be written
    }
}
