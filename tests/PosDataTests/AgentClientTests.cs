/*
 * Runs PosServiceAgentClient against FakePosServer, which answers every request with a status and
 * body chosen by the test and records each request. The tests cover the request format (path,
 * token and JSON body), how the reply is mapped to typed config, and how error bodies become
 * exceptions.
 */
using System.Text.Json;
using Eldatec.Pos.Agent.Client;
using Eldatec.Pos.Agent.Client.Exceptions;
using Eldatec.Pos.Data;
using Eldatec.Pos.Data.Exceptions;
using ConnectorTests;

namespace PosDataTests;

public class AgentClientTests
{
    [Fact]
    public async Task Upload_posts_base64_content_with_bearer_token()
    {
        using var server = new FakePosServer(_ => (200, "{\"success\":true}"));
        // The base URI ends in "/api/", so relative paths such as "upload" resolve under it, to
        // "/api/upload".
        using var client = new PosServiceAgentClient(new Uri(server.BaseUrl + "/api/"), "token-1");

        var reply = await client.UploadAsync(new UploadRequest { FileContent = "hi"u8.ToArray(), PosConnectorConfigurationId = "pc1", FilePath = "logs/a.txt" });

        Assert.True(reply.Success);
        var request = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/api/upload", "Bearer token-1"), (request.Method, request.PathAndQuery, request.Headers["Authorization"]));
        var body = JsonDocument.Parse(request.Body).RootElement;
        // Byte arrays are sent as base64: "hi" becomes "aGk=".
        Assert.Equal("aGk=", body.GetProperty("fileContent").GetString());
        Assert.Equal("pc1", body.GetProperty("posConnectorConfigurationId").GetString());
    }

    [Fact]
    public async Task Proxy_configuration_is_read_without_a_token()
    {
        const string reply = """
            {"proxyConfiguration":{"posType":5,"locationId":"l1","posConfig":{"host":"127.0.0.1"},
             "blobConfig":{"container":"c","folder":"f","sasUri":"http://127.0.0.1/sas"},
             "menuSyncConfig":{"syncTimes":[{"scheduleHour":3,"scheduleHourQuarter":15,"daysOfWeek":[1]}]},
             "proxySyncConfig":{"syncInterval":60000,"syncVersion":"v2","pusherAppKey":"k","pusherCluster":"eu"}}}
            """;
        using var server = new FakePosServer(_ => (200, reply));
        // Without a token, the request carries no Authorization header.
        using var client = new PosServiceAgentClient(new Uri(server.BaseUrl + "/api/"));

        var config = (await client.GetProxyConfigurationAsync(new ProxyConfigRequest { SyncVersion = "v1", PosConnectorConfigurationId = "pc1" })).ProxyConfiguration;

        var request = Assert.Single(server.Requests);
        Assert.Equal("/api/proxy-configuration", request.PathAndQuery);
        Assert.Null(request.Headers["Authorization"]);
        Assert.Equal("v1", JsonDocument.Parse(request.Body).RootElement.GetProperty("syncVersion").GetString());
        // Numbers in the reply map to enums: posType 5 to PixelPoint, and day 1 to Monday.
        Assert.Equal(PosType.PixelPoint, config.PosType);
        Assert.Equal("http://127.0.0.1/sas", config.BlobConfig.SasUri);
        Assert.Equal(60000, config.ProxySyncConfig.SyncInterval);
        Assert.Equal(DayOfWeek.Monday, config.MenuSyncConfig.SyncTimes[0].DaysOfWeek[0]);
        Assert.Equal("127.0.0.1", config.PosConfig["host"].ToString());
    }

    [Fact]
    public async Task Connector_problem_details_become_the_typed_exception()
    {
        // The connector's exception type and its id lists travel as a JSON string inside the
        // problem "detail". Comma-separated ids such as "i1,i2" are split, and a missing list
        // becomes empty.
        var detail = JsonSerializer.Serialize(new Dictionary<string, string>
        {
            ["PosConnectorExceptionType"] = nameof(ItemSoldOutException), ["item_id"] = "i1,i2", ["combo_id"] = "c1"
        });
        using var server = new FakePosServer(_ => (409, JsonSerializer.Serialize(new { title = "PosConnectorException", status = 409, detail })));
        using var client = new PosServiceAgentClient(new Uri(server.BaseUrl + "/api/"), "t");

        var ex = await Assert.ThrowsAsync<ItemSoldOutException>(() => client.SyncPosAsync(new PosProxyRequest { PosConnectorConfigurationId = "pc1" }));

        Assert.Equal(new[] { "i1", "i2" }, ex.ItemIds);
        Assert.Equal(new[] { "c1" }, ex.ComboIds);
        Assert.Empty(ex.ModifierIds);
    }

    [Theory]
    [InlineData("{\"title\":\"Not found\",\"statusCode\":404,\"detail\":\"no such configuration\"}", 404, "no such configuration")]
    [InlineData("{\"title\":\"PosConnectorException\",\"detail\":\"{\\\"PosConnectorExceptionType\\\":\\\"Other\\\"}\"}", 500, "{\"PosConnectorExceptionType\":\"Other\"}")]
    public async Task Other_problem_details_become_PosServiceApiException(string body, int status, string message)
    {
        using var server = new FakePosServer(_ => (400, body));
        using var client = new PosServiceAgentClient(new Uri(server.BaseUrl + "/api/"));

        var ex = await Assert.ThrowsAsync<PosServiceApiException>(() => client.MenuSyncFinishedAsync(new PosProxyRequest()));

        Assert.Equal(status, (int)ex.StatusCode);
        Assert.Equal(message, ex.Message);
    }

    [Fact]
    public async Task A_non_json_error_body_becomes_HttpRequestException()
    {
        // A body that is not JSON is raised as HttpRequestException, with the body text as the
        // message.
        using var server = new FakePosServer(_ => (502, "upstream down"));
        using var client = new PosServiceAgentClient(new Uri(server.BaseUrl + "/api/"));

        var ex = await Assert.ThrowsAsync<HttpRequestException>(() => client.RegisterAgentAsync(new RegisterProxyRequest { Code = "c" }));

        Assert.Equal("upstream down", ex.Message);
    }
}
