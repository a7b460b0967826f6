/*
 * Tests the platform client against a capturing HttpMessageHandler, so no request leaves the
 * process: each test checks the route, the function key header, the body and how replies or errors
 * are turned into results. The timeout test uses a slow fake HTTP server instead of the handler.
 */
using System.Net;
using System.Text;
using Eldatec.Platform.Client;
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Client.Configuration;
using Eldatec.Platform.Contracts.Common;
using Gem.Data;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using ConnectorTests;

namespace PlatformTests;

public class PlatformClientTests
{
    [Fact]
    public async Task Gem_event_is_posted_with_the_function_key()
    {
        // The handler answers every request with a plain-text token, which the client returns as
        // the result data.
        var handler = new Handler(_ => new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("t1") });

        var result = await Client(handler).PutAuditEventAsync(new Event { Token = "t1", Category = "system" });

        Assert.Equal("t1", result.Data);
        // The event goes to the base URL plus the events route, with the key configured for that
        // endpoint.
        Assert.Equal("http://127.0.0.1:5095/api/PutEventsV2", handler.Uri);
        Assert.Equal("gem-key", handler.Key);
        // The event is serialized with camel-case property names.
        Assert.Contains("\"token\":\"t1\"", handler.Body);
    }

    [Fact]
    public async Task Error_envelope_keeps_its_message_and_type()
    {
        // A 404 with a JSON error envelope, whose errorType 1 is expected to map to
        // ResourceNotFound.
        var handler = new Handler(_ => new HttpResponseMessage(HttpStatusCode.NotFound)
        {
            Content = new StringContent("""{"error":{"message":"Device kiosk-9 is not enrolled.","errorType":1}}""", Encoding.UTF8, "application/json")
        });

        var result = await Client(handler).GetDeviceInfoAsync("kiosk-9", "loc-1");

        // Location comes before device in the route.
        Assert.Equal("http://127.0.0.1:5095/api/device/loc-1/kiosk-9", handler.Uri);
        Assert.Equal(ErrorType.ResourceNotFound, result.Error?.ErrorType);
        Assert.Equal("Device kiosk-9 is not enrolled.", result.Error?.Message);
    }

    [Fact]
    public async Task Telemetry_bounds_with_an_offset_are_sent_in_utc()
    {
        var handler = new Handler(_ => new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent("[]") });
        // 10:00 at UTC+2 is 08:00 UTC, and one hour later is 09:00 UTC, matching the query
        // asserted below.
        var from = new DateTimeOffset(2026, 1, 2, 10, 0, 0, TimeSpan.FromHours(2));

        await Client(handler).GetDeviceTelemetry("kiosk-9", "loc-1", from, from.AddHours(1));

        // Unescaped because the colons in the timestamps are percent-encoded in the request URI.
        Assert.Contains("fromTime=2026-01-02T08:00:00.000Z&toTime=2026-01-02T09:00:00.000Z", Uri.UnescapeDataString(handler.Uri!));
    }

    [Fact]
    public async Task A_response_slower_than_the_client_timeout_becomes_a_timeout_error()
    {
        // The server waits 1000 ms, well past the client's 200 ms timeout.
        using var server = new FakePosServer(_ => { Thread.Sleep(1000); return (200, "\"late\""); });
        using var http = new HttpClient { Timeout = TimeSpan.FromMilliseconds(200) };

        var result = await new HttpRequestBuilder().WithClient(http).WithBaseAddress(server.BaseUrl).WithEndpoint("api/slow").Build().GetAsync<string>();

        // The timeout is reported as an error on the result rather than thrown.
        Assert.Equal("The request timed out before a response was received.", result.Error?.Message);
    }

    /// <summary>
    /// All three endpoints point at the same base URL with different keys, so each test can tell
    /// which key went with which call.
    /// </summary>
    static IPlatformClient Client(Handler handler)
    {
        var configuration = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?>
        {
            ["gem.url.api"] = "http://127.0.0.1:5095/",
            ["gem.key.api"] = "gem-key",
            ["gsh.url.api"] = "http://127.0.0.1:5095/",
            ["gsh.key.api"] = "gsh-key",
            ["prinolor.url.api"] = "http://127.0.0.1:5095/",
            ["prinolor.key.api"] = "prinolor-key"
        }).Build();
        var services = new ServiceCollection().AddLogging().AddPlatformClient(configuration);
        // Every HttpClient the container creates uses the capturing handler as its primary
        // handler, so nothing reaches the network.
        services.ConfigureHttpClientDefaults(builder => builder.ConfigurePrimaryHttpMessageHandler(() => handler));
        return services.BuildServiceProvider().GetRequiredService<IPlatformClient>();
    }

    /// <summary>
    /// Keeps the URI, function key and body of the last request it saw, then answers with the given
    /// function.
    /// </summary>
    sealed class Handler(Func<HttpRequestMessage, HttpResponseMessage> answer) : HttpMessageHandler
    {
        public string? Uri, Key, Body;

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Uri = request.RequestUri?.ToString();
            // Single throws if the header was sent more than once.
            Key = request.Headers.TryGetValues("x-functions-key", out var keys) ? keys.Single() : null;
            Body = request.Content is null ? null : await request.Content.ReadAsStringAsync(cancellationToken);
            return answer(request);
        }
    }
}
