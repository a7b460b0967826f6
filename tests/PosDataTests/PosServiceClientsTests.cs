/*
 * Tests the POS service clients registered by AddPosServiceClients against a fake HTTP server that
 * records each request: the routes and methods used, the function key header, request bodies and
 * how artifact replies, including failures, are mapped.
 */
using System.Text.Json;
using Eldatec.Pos.Client.DependencyInjection;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client;
using Microsoft.Extensions.DependencyInjection;
using ConnectorTests;

namespace PosDataTests;

public class PosServiceClientsTests
{
    /// <summary>
    /// All three service base URIs point at the fake server's /api/ path and share the function key
    /// "fk".
    /// </summary>
    private static ServiceProvider Clients(FakePosServer server) =>
        new ServiceCollection().AddPosServiceClients(new PosServiceClientsSettings(new Uri(server.BaseUrl + "/api/"), new Uri(server.BaseUrl + "/api/"), new Uri(server.BaseUrl + "/api/"), "fk")).BuildServiceProvider();

    [Fact]
    public async Task Config_client_reads_and_updates_a_connector_configuration()
    {
        const string configuration = """
            {"id":"pc1","integrationDefinitionId":"ncr","companyId":"6f9619ff-8b86-d011-b42d-00cf4fc964ff",
             "configFields":{"menuSyncTimer":"00:15:00"},"proxyConfig":{"blobSasTokenUri":"http://127.0.0.1/sas"}}
            """;
        using var server = new FakePosServer(_ => (200, configuration));
        using var services = Clients(server);
        var client = services.GetRequiredService<IPosServiceConfigClient>();

        var config = await client.GetPosConnectorConfigurationAsync("pc1");
        // A UTC time is set so the update body can be checked for a Z suffix.
        config!.WebhookNextSyncTime = new DateTime(2026, 1, 2, 3, 4, 5, DateTimeKind.Utc);
        await client.UpdatePosConnectorConfigurationAsync(config);

        Assert.Equal("http://127.0.0.1/sas", config.ProxyConfig!.BlobSasTokenUri);
        Assert.Equal(Guid.Parse("6f9619ff-8b86-d011-b42d-00cf4fc964ff"), config.CompanyId);
        Assert.Equal("00:15:00", config.ConfigFields["menuSyncTimer"]!.ToString());
        // The read and the update go to distinct routes: GET with the id in the path, PUT to a
        // fixed route.
        Assert.Equal(new[] { ("GET", "/api/pos-connector-configuration/pc1/get"), ("PUT", "/api/pos-connector-configuration/update") },
            server.Requests.Select(r => (r.Method, r.PathAndQuery)));
        Assert.All(server.Requests, r => Assert.Equal("fk", r.Headers["x-functions-key"]));
        var update = JsonDocument.Parse(server.Requests[1].Body).RootElement;
        Assert.Equal("pc1", update.GetProperty("id").GetString());
        Assert.Equal("2026-01-02T03:04:05Z", update.GetProperty("webhookNextSyncTime").GetString());
    }

    [Fact]
    public async Task Orders_client_posts_to_the_connector_route()
    {
        using var server = new FakePosServer(_ => (200, "{\"orderId\":\"o-9\",\"posOrderToken\":\"tok\"}"));
        using var services = Clients(server);

        var reply = await services.GetRequiredService<IPosServiceOrdersClient>()
            .SubmitOrderAsync("pc1", new SubmitOrderRequestBody { OrderId = "o-9", SessionId = "s1" });

        Assert.Equal("tok", reply!.PosOrderToken);
        var request = Assert.Single(server.Requests);
        Assert.Equal(("POST", "/api/integration/pc1/SubmitOrder"), (request.Method, request.PathAndQuery));
        Assert.Equal("s1", JsonDocument.Parse(request.Body).RootElement.GetProperty("sessionId").GetString());
    }

    [Fact]
    public async Task Snapshot_request_headers_go_with_their_own_request_only()
    {
        using var server = new FakePosServer(_ => (200, "{}"));
        using var services = Clients(server);
        var client = services.GetRequiredService<IPosServiceSnapshotsClient>();

        // Headers passed to one call must not carry over to the next; the third call passes none,
        // so no x-session-id is expected.
        await client.CreateSnapshotRequestAsync("pc1", headers: new() { ["x-session-id"] = "s1" });
        await client.CreateSnapshotRequestAsync("pc1", headers: new() { ["x-session-id"] = "s2" });
        await client.CreateSnapshotRequestAsync("pc1");

        Assert.Equal(["s1", "s2", null], server.Requests.Select(r => r.Headers["x-session-id"]));
    }

    [Fact]
    public async Task Tenders_artifact_takes_ids_from_the_snapshot_record()
    {
        // The snapshot field is itself a JSON string carrying its own Id "old", so the expected id
        // must come from the outer record instead.
        var artifact = JsonSerializer.Serialize(new
        {
            id = "a1", blobPath = "g1/tenders.json",
            snapshot = "{\"Id\":\"old\",\"PaymentTenders\":[{\"Id\":\"t1\",\"Name\":\"Cash\"}]}"
        });
        using var server = new FakePosServer(_ => (200, artifact));
        using var services = Clients(server);

        var tenders = (await services.GetRequiredService<IPosServiceSnapshotsClient>().GetLatestTendersArtifactAsync("pc1"))!.Value;

        Assert.Equal("/api/pos-connector-configuration/pc1/latest-tenders", Assert.Single(server.Requests).PathAndQuery);
        // The id comes from the record, the configuration id from the argument and the group id
        // from the first segment of blobPath ("g1/tenders.json" gives "g1").
        Assert.Equal(("a1", "pc1", "g1"), (tenders.Id, tenders.PosConnectorConfigurationId, tenders.PosSnapshotGroupId));
        Assert.Equal("Cash", Assert.Single(tenders.PaymentTenders).Name);
    }

    [Fact]
    public async Task A_failed_artifact_read_gives_an_empty_artifact_with_the_error()
    {
        // A 404 with a plain-text body stands for a failed read.
        using var server = new FakePosServer(_ => (404, "missing"));
        using var services = Clients(server);

        var orderTypes = await services.GetRequiredService<IPosServiceSnapshotsClient>().GetLatestOrderTypesArtifactAsync("pc1");

        // The failure still returns an artifact, with no order types and the response text in its
        // message.
        Assert.Empty(orderTypes!.OrderTypes);
        Assert.Equal("pc1", orderTypes.PosConnectorConfigurationId);
        Assert.Contains("missing", orderTypes.Message);
    }
}
