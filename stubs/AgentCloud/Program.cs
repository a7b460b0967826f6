// Stand-in for the cloud side of the on-site agent: starts the agent API (AgentApi.cs) and the
// Pusher Channels server (PusherServer.cs) on one loopback address, e.g.
//   dotnet run --project stubs/AgentCloud -- --urls http://127.0.0.1:5080 --AgentCloud:DataFolder /tmp/agent-cloud
using AgentCloud;

var app = AgentCloudHost.Build(args);
app.Run();
