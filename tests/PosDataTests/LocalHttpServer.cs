using System.Net;
using System.Net.Sockets;
using System.Text;

namespace PosDataTests;

/// <summary>
/// An HttpListener on 127.0.0.1 that records each request and answers it with the given status and body.
/// </summary>
public sealed class LocalHttpServer : IDisposable
{
    public record Received(string Method, string Path, string? Authorization, string? FunctionKey, string Body);

    private readonly HttpListener listener = new();
    private readonly Func<Received, (int Status, string Body)> answer;
    public List<Received> Requests { get; } = new();
    public Uri BaseUri { get; }

    public LocalHttpServer(Func<Received, (int Status, string Body)> answer)
    {
        this.answer = answer;
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        BaseUri = new Uri($"http://127.0.0.1:{port}/api/");
        listener.Prefixes.Add(BaseUri.AbsoluteUri);
        listener.Start();
        _ = Task.Run(Serve);
    }

    private async Task Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = await listener.GetContextAsync(); }
            catch { return; }
            using var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8);
            var received = new Received(context.Request.HttpMethod, context.Request.Url!.PathAndQuery,
                context.Request.Headers["Authorization"], context.Request.Headers["x-functions-key"], await reader.ReadToEndAsync());
            lock (Requests) Requests.Add(received);
            var (status, body) = answer(received);
            context.Response.StatusCode = status;
            var bytes = Encoding.UTF8.GetBytes(body);
            await context.Response.OutputStream.WriteAsync(bytes);
            context.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
