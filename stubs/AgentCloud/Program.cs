// Stand-in for the cloud side of the on-site agent: starts the agent API (AgentApi.cs) and the
// Pusher Channels server (PusherServer.cs) on one loopback address, e.g.
//   dotnet run --project stubs/AgentCloud -- --urls http://127.0.0.1:5080 --AgentCloud:DataFolder /tmp/agent-cloud
// (a class in its namespace, not top-level statements, so tests that load the agent's Program can load this too)
namespace AgentCloud;

internal static class Program
{
    private static void Main(string[] args) => AgentCloudHost.Build(args).Run();
}
