/*
 * Serves HTTP on a free loopback port for connector tests. The constructor picks a port, starts
 * the listener and starts a background loop. The loop records each request, passes it to the
 * test's handler, and writes back the status and body the handler returns. Disposing closes the
 * listener, which ends the loop.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace ConnectorTests;

public record RecordedRequest(string Method, string PathAndQuery, string Body, WebHeaderCollection Headers);

/// <summary>
/// A POS HTTP endpoint on 127.0.0.1: each request is recorded and answered by the test's handler.
/// </summary>
public sealed class FakePosServer : IDisposable
{
    private readonly HttpListener listener = new();
    private readonly Func<RecordedRequest, (int Status, string Body)> handler;

    public List<RecordedRequest> Requests { get; } = new();
    public string BaseUrl { get; }

    public FakePosServer(Func<RecordedRequest, (int Status, string Body)> handler)
    {
        this.handler = handler;
        // Binding to port 0 lets the system choose a free port; it is released straight away so
        // HttpListener can bind it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        BaseUrl = $"http://127.0.0.1:{port}";
        listener.Prefixes.Add(BaseUrl + "/");
        listener.Start();
        _ = Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            // After Dispose closes the listener, the pending GetContextAsync throws, and returning
            // here ends the loop.
            try { context = await listener.GetContextAsync(); }
            catch { return; }
            using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
            var request = new RecordedRequest(context.Request.HttpMethod, context.Request.Url!.PathAndQuery,
                await reader.ReadToEndAsync(), (WebHeaderCollection)context.Request.Headers);
            // The lock keeps the list consistent while the test thread reads Requests.
            lock (Requests) Requests.Add(request);
            var (status, body) = handler(request);
            context.Response.StatusCode = status;
            var bytes = Encoding.UTF8.GetBytes(body ?? "");
            if (request.Method != "HEAD")
            {
                context.Response.ContentType = "application/json";
                await context.Response.OutputStream.WriteAsync(bytes);
            }
            context.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
