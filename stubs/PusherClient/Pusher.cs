// Stand-in for the PusherClient package (not served here): a Pusher Channels websocket client with
// only the members the agent's PusherService calls. The host comes from PusherOptions.Host, which
// defaults to the PUSHER_HOST environment variable and else to Pusher's own host for the cluster.
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

namespace PusherClient;

public enum ConnectionState { Uninitialized, Connecting, Connected, Disconnected }

public class PusherException : Exception
{
    public PusherException(string message, Exception inner = null) : base(message, inner) { }
}

public class PusherOptions
{
    public string Cluster { get; set; } = "mt1";
    public bool Encrypted { get; set; }
    public string Host { get; set; } = Environment.GetEnvironmentVariable("PUSHER_HOST");
}

public class PusherEvent
{
    public string EventName { get; init; }
    public string ChannelName { get; init; }
    public string Data { get; init; }
}

public class Channel
{
    private readonly ConcurrentDictionary<string, List<Action<PusherEvent>>> listeners = new();

    public Channel(string name) => Name = name;

    public string Name { get; }

    public void Bind(string eventName, Action<PusherEvent> listener) =>
        listeners.GetOrAdd(eventName, _ => new()).Add(listener);

    internal void Emit(PusherEvent pusherEvent)
    {
        if (listeners.TryGetValue(pusherEvent.EventName, out var bound))
            bound.ForEach(listener => listener(pusherEvent));
    }
}

public class Pusher
{
    private readonly string appKey;
    private readonly PusherOptions options;
    private readonly ConcurrentDictionary<string, Channel> channels = new();
    private readonly SemaphoreSlim sending = new(1, 1);
    private ClientWebSocket socket;

    public Pusher(string appKey, PusherOptions options)
    {
        this.appKey = appKey;
        this.options = options ?? new PusherOptions();
    }

    public event Action<object, PusherException> Error;

    public ConnectionState State { get; private set; } = ConnectionState.Uninitialized;

    /// <summary>Subscribes now when connected, else once the connection is established.</summary>
    public async Task<Channel> SubscribeAsync(string channelName)
    {
        // Every subscribe here carries only the channel name, with no auth signature. The Pusher
        // protocol needs a signed auth value for private- and presence- channels, so only public
        // channels can be subscribed through this stub.
        var channel = channels.GetOrAdd(channelName, name => new Channel(name));
        if (State == ConnectionState.Connected)
            await SendAsync("pusher:subscribe", new JsonObject { ["channel"] = channelName });
        return channel;
    }

    public async Task UnsubscribeAllAsync()
    {
        foreach (var name in channels.Keys)
        {
            if (State == ConnectionState.Connected)
                await SendAsync("pusher:unsubscribe", new JsonObject { ["channel"] = name });
            channels.TryRemove(name, out _);
        }
    }

    public async Task ConnectAsync()
    {
        State = ConnectionState.Connecting;
        var host = string.IsNullOrEmpty(options.Host) ? $"ws-{options.Cluster}.pusher.com" : options.Host;
        var scheme = options.Encrypted ? "wss" : "ws";
        socket = new ClientWebSocket();
        try
        {
            await socket.ConnectAsync(new Uri($"{scheme}://{host}/app/{appKey}?protocol=7&client=pusher-dotnet-client&version=1.0"), CancellationToken.None);
            var established = await ReceiveAsync();
            if (established?["event"]?.GetValue<string>() != "pusher:connection_established")
                throw new PusherException("Connection was not established: " + established?.ToJsonString());
        }
        catch (Exception ex)
        {
            State = ConnectionState.Disconnected;
            throw ex as PusherException ?? new PusherException("Could not connect to " + host, ex);
        }
        State = ConnectionState.Connected;
        foreach (var name in channels.Keys)
            await SendAsync("pusher:subscribe", new JsonObject { ["channel"] = name });
        _ = Task.Run(ReceiveLoopAsync);
    }

    private async Task ReceiveLoopAsync()
    {
        var current = socket;
        try
        {
            while (current.State == WebSocketState.Open)
            {
                var message = await ReceiveAsync();
                if (message == null)
                    break;
                var eventName = message["event"]?.GetValue<string>();
                if (eventName == "pusher:ping")
                    await SendAsync("pusher:pong", new JsonObject());
                else if (eventName == "pusher:error")
                    Error?.Invoke(this, new PusherException(message["data"]?.ToString()));
                else if (message["channel"]?.GetValue<string>() is string channelName && channels.TryGetValue(channelName, out var channel))
                    channel.Emit(new PusherEvent { EventName = eventName, ChannelName = channelName, Data = message["data"]?.ToString() });
            }
        }
        catch (Exception ex)
        {
            Error?.Invoke(this, new PusherException("Pusher connection failed", ex));
        }
        // When the receive loop ends, this stub only marks the client Disconnected and never
        // connects again; the library's client reconnects on its own after an unexpected drop.
        if (socket == current)
            State = ConnectionState.Disconnected;
    }

    private async Task<JsonNode> ReceiveAsync()
    {
        var buffer = new byte[8192];
        using var text = new MemoryStream();
        WebSocketReceiveResult result;
        do
        {
            result = await socket.ReceiveAsync(buffer, CancellationToken.None);
            if (result.MessageType == WebSocketMessageType.Close)
                return null;
            text.Write(buffer, 0, result.Count);
        } while (!result.EndOfMessage);
        return JsonNode.Parse(text.ToArray());
    }

    private async Task SendAsync(string eventName, JsonObject data)
    {
        var message = new JsonObject { ["event"] = eventName, ["data"] = data };
        await sending.WaitAsync();
        try
        {
            await socket.SendAsync(Encoding.UTF8.GetBytes(message.ToJsonString()), WebSocketMessageType.Text, true, CancellationToken.None);
        }
        finally
        {
            sending.Release();
        }
    }
}
