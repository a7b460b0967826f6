// Stand-in for Pusher Channels: a websocket server speaking the Pusher protocol on /app/{key}
// (connection_established, subscribe/unsubscribe, ping/pong) and an HTTP call
// POST /apps/{appKey}/events {"name","channel","data"} that sends an event to the channel's
// subscribers of that app key and answers how many got it.
using System.Collections.Concurrent;
using System.Net.WebSockets;
using System.Text;
using System.Text.Json.Nodes;

namespace AgentCloud;

public class PusherServer
{
    private readonly ConcurrentDictionary<WebSocket, Subscriber> subscribers = new();

    private record Subscriber(string AppKey, ConcurrentDictionary<string, bool> Channels, SemaphoreSlim Sending);

    public void Map(WebApplication app)
    {
        app.Map("/app/{appKey}", async (HttpContext context, string appKey) =>
        {
            if (!context.WebSockets.IsWebSocketRequest)
                return Results.BadRequest();
            using var socket = await context.WebSockets.AcceptWebSocketAsync();
            var subscriber = new Subscriber(appKey, new(), new SemaphoreSlim(1, 1));
            subscribers[socket] = subscriber;
            try
            {
                await Send(socket, subscriber, new JsonObject { ["event"] = "pusher:connection_established", ["data"] = new JsonObject { ["socket_id"] = $"{Random.Shared.Next()}.{Random.Shared.Next()}", ["activity_timeout"] = 120 }.ToJsonString() });
                while (await Receive(socket) is JsonNode message)
                {
                    var channel = (string)message["data"]?["channel"];
                    switch ((string)message["event"])
                    {
                        // Every channel is accepted here, whereas real Pusher requires an auth
                        // signature in the subscribe data for private- and presence- channels;
                        // this stub neither asks for one nor checks it.
                        case "pusher:subscribe":
                            subscriber.Channels[channel] = true;
                            await Send(socket, subscriber, new JsonObject { ["event"] = "pusher_internal:subscription_succeeded", ["channel"] = channel, ["data"] = "{}" });
                            break;
                        case "pusher:unsubscribe":
                            subscriber.Channels.TryRemove(channel, out _);
                            break;
                        case "pusher:ping":
                            await Send(socket, subscriber, new JsonObject { ["event"] = "pusher:pong", ["data"] = "{}" });
                            break;
                    }
                }
            }
            catch (WebSocketException) { }
            finally
            {
                subscribers.TryRemove(socket, out _);
            }
            return Results.Empty;
        });
        // Real Pusher addresses this HTTP call by app id and requires a signed auth_key,
        // auth_timestamp and auth_signature query; this stub matches on the app key and checks no
        // signature.
        app.MapPost("/apps/{appKey}/events", async (string appKey, JsonObject body) =>
        {
            var channel = (string)body["channel"];
            var delivered = 0;
            foreach (var (socket, subscriber) in subscribers.Where(s => s.Value.AppKey == appKey && s.Value.Channels.ContainsKey(channel)))
            {
                await Send(socket, subscriber, new JsonObject { ["event"] = (string)body["name"], ["channel"] = channel, ["data"] = body["data"]?.ToString() ?? "{}" });
                delivered++;
            }
            return new JsonObject { ["delivered"] = delivered };
        });
    }

    private static async Task Send(WebSocket socket, Subscriber subscriber, JsonObject message)
    {
        await subscriber.Sending.WaitAsync();
        try
        {
            await socket.SendAsync(Encoding.UTF8.GetBytes(message.ToJsonString()), WebSocketMessageType.Text, true, CancellationToken.None);
        }
        finally
        {
            subscriber.Sending.Release();
        }
    }

    private static async Task<JsonNode> Receive(WebSocket socket)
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
}
