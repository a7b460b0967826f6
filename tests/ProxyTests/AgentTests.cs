using Grpc.Core;
using IntegrationProxy.Core;
using IntegrationProxy.Core.Services;
using IntegrationProxy.Proto.Protos;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Sockets;
using System.Net.Http.Json;
using System.Text.Json.Nodes;

namespace ProxyTests;

/// <summary>
/// The agent's jobs as the kiosk/dashboard calls them, against the stand-in cloud. Each test
/// registers first, so they don't depend on each other's order.
/// </summary>
public class AgentTests(AgentFixture fixture) : IClassFixture<AgentFixture>
{
    private async Task Register() =>
        await fixture.Call<RegisterRequest, EmptyResponse>("Register", new RegisterRequest { Code = "test*" + await fixture.GenerateCode() });

    /// <summary>
    /// Polls up to 100 times, 100 ms apart, so it gives up after about ten seconds. It returns
    /// without error on timeout, so callers make their own assertions afterwards. If the condition
    /// is already true, it returns without any delay.
    /// </summary>
    private static async Task WaitFor(Func<Task<bool>> condition)
    {
        for (var i = 0; i < 100 && !await condition(); i++)
            await Task.Delay(100);
    }

    [Fact]
    public async Task Register_StoresIdentityFromTheCodesEnvironment_PullsConfig_AndEnrollsWithARenewedToken()
    {
        await Register();

        var identity = fixture.Get<IdentityService>().Read();
        // BaseAddress prints with a trailing slash, while the stored host has none, so the slash
        // is trimmed before comparing.
        Assert.Equal(fixture.CloudClient.BaseAddress!.ToString().TrimEnd('/'), identity.EldatecHost);
        Assert.Equal(AgentFixture.ConfigurationId, identity.PosConnectorConfigurationId);
        Assert.Equal("Main Street", fixture.Get<IConfigurationService>().Read().LocationName);
        Assert.True(File.Exists(Path.Combine(fixture.AgentFolder, "proxy-config.json")));
        // Earlier tests also registered against the shared fixture, so the most recent enroll
        // request is the one this test made.
        var enroll = (await fixture.Recorded("enroll")).Last()!;
        // Comparing against the token stored after registration shows that enrollment sent the
        // final, renewed token.
        Assert.Equal("Bearer " + identity.AccessToken, (string)enroll["authorization"]!);
        // The device name ends with the location name from the configuration pulled during
        // registration.
        Assert.EndsWith("]-Main Street", (string)enroll["body"]!["deviceName"]!);
    }

    [Fact]
    public async Task Login_IsUnauthenticatedWhenUnregistered_AndGivesTheDashboardWhenRegistered()
    {
        // Logs out first so the check runs unregistered, whatever earlier tests left behind.
        await fixture.Call<EmptyRequest, EmptyResponse>("Logout", new EmptyRequest());
        var error = await Assert.ThrowsAsync<RpcException>(() => fixture.Call<EmptyRequest, DashboardVM>("Login", new EmptyRequest()));
        Assert.Equal(StatusCode.Unauthenticated, error.StatusCode);

        await Register();
        var dashboard = await fixture.Call<EmptyRequest, DashboardVM>("Login", new EmptyRequest());

        Assert.Equal("Main Street", dashboard.ProxyConfiguration.LocationName);
        Assert.Equal("Running", dashboard.Status);
    }

    [Fact]
    public async Task Logout_DisenrollsAndDeletesIdentityAndConfig()
    {
        await Register();

        await fixture.Call<EmptyRequest, EmptyResponse>("Logout", new EmptyRequest());

        Assert.False(File.Exists(Path.Combine(fixture.AgentFolder, "proxy-identity.json")));
        Assert.False(File.Exists(Path.Combine(fixture.AgentFolder, "proxy-config.json")));
        Assert.Null(fixture.Get<ProxyCore>().GetDashboard());
        Assert.Equal("Logged Out", (string)(await fixture.Recorded("disenroll")).Last()!["body"]!["reason"]!);
    }

    [Fact]
    public async Task ConfigRefresh_WritesAChangedConfig_AndKeepsTheStoredOneWhenTheCloudAnswersNull()
    {
        await Register();
        var changes = 0;
        fixture.Get<NotificationService>().ConfigChanged += _ => changes++;
        try
        {
            // The cloud now serves a different location, so an explicit refresh must rewrite the
            // stored configuration and raise exactly one change.
            fixture.WriteConfiguration("High Street", "2");
            var dashboard = await fixture.Call<EmptyRequest, DashboardVM>("GetNewProxyConfiguration", new EmptyRequest());
            Assert.Equal("High Street", dashboard.ProxyConfiguration.LocationName);
            Assert.Equal(1, changes);

            // The scheduled poll sends the stored syncVersion; the cloud answers null when it is current.
            var config = await fixture.Get<ProxyCore>().GetNewConfig(false, false);
            // Assert.Same shows that the poll handed back the stored instance itself. Nothing new
            // was written, and the change count stays at 1.
            Assert.Same(fixture.Get<IConfigurationService>().Read(), config);
            Assert.Equal(1, changes);
        }
        finally
        {
            // Restores the default configuration that the other tests expect the cloud to serve.
            fixture.WriteConfiguration("Main Street", "1");
        }
    }

    [Fact]
    public async Task ConfigRefresh_MovesAScheduleThatCrossesMidnightToTheLocalDay()
    {
        await Register();
        // Saves TZ so the finally block can restore it.
        var zone = Environment.GetEnvironmentVariable("TZ");
        Environment.SetEnvironmentVariable("TZ", "Pacific/Kiritimati"); // UTC+14, no daylight saving
        // Clears the cached zone data so the local zone is read again from the changed TZ.
        TimeZoneInfo.ClearCachedData();
        try
        {
            // A schedule at 20:15 on day 1 is written, then pulled by the refresh below.
            fixture.WriteConfiguration("Main Street", "2", syncTimes: [new JsonObject { ["scheduleHour"] = 20, ["scheduleHourQuarter"] = 15, ["daysOfWeek"] = new JsonArray(1) }]);
            await fixture.Call<EmptyRequest, DashboardVM>("GetNewProxyConfiguration", new EmptyRequest());

            var sync = Assert.Single(fixture.Get<IConfigurationService>().Read().MenuSyncConfig.SyncTimes);
            // 20:15 plus 14 hours is 34:15, which is 10:15 the next local day. So day 1 moves to
            // day 2, which is DayOfWeek.Tuesday.
            Assert.Equal((10, 15), (sync.ScheduleHour, sync.ScheduleHourQuarter));
            Assert.Equal([(int)DayOfWeek.Tuesday], sync.DaysOfWeek);
        }
        finally
        {
            // Restores TZ and clears the cache again, so later tests see the original zone.
            Environment.SetEnvironmentVariable("TZ", zone);
            TimeZoneInfo.ClearCachedData();
            fixture.WriteConfiguration("Main Street", "1");
        }
    }

    [Fact]
    public async Task ExportLog_UploadsTheDaysLogFiles_ForAPosTypeWithoutAMenuConnector()
    {
        // Written before Register so that registration pulls this POS type.
        fixture.WriteConfiguration("Main Street", "1", posType: PosType.SimphonyGen2);
        try
        {
            await Register();
            // The log file names carry the local date as yyyyMMdd.
            var day = DateTime.Now.ToString("yyyyMMdd");
            Directory.CreateDirectory(Path.Combine(fixture.AgentFolder, "logs"));
            File.WriteAllText(Path.Combine(fixture.AgentFolder, "logs", $"eldatec-desktop-app-{day}.txt"), "desktop app line");

            var history = await fixture.Call<EmptyRequest, SyncHistoryVM>("ExportLog", new EmptyRequest());

            var uploads = Path.Combine(fixture.Root, "cloud", "uploads", AgentFixture.ConfigurationId, "logs");
            Assert.Equal("desktop app line", File.ReadAllText(Path.Combine(uploads, $"eldatec-desktop-app-{day}.txt")));
            // The agent's own service log for the day holds the registration entry, so it must be
            // uploaded too.
            Assert.Contains("Registered", File.ReadAllText(Path.Combine(uploads, $"eldatec-windows-service-log-{day}.txt")));
            Assert.NotNull(history.LogSync.LastSync);
        }
        finally
        {
            fixture.WriteConfiguration("Main Street", "1");
        }
    }

    [Fact]
    public async Task PusherAgentLogsEvent_RunsTheLogExport()
    {
        await Register();
        var uploaded = Path.Combine(fixture.Root, "cloud", "uploads", AgentFixture.ConfigurationId, "logs", $"eldatec-desktop-app-{DateTime.Now:yyyyMMdd}.txt");
        // The file is deleted so that only a new export can make it exist again.
        if (File.Exists(uploaded)) File.Delete(uploaded); // no upload folder before the first export

        JsonObject? sent = null;
        await WaitFor(async () => (int)(sent = await (await fixture.CloudClient.PostAsJsonAsync("/apps/app-key/events", new { name = "agentLogs", channel = "location-1", data = "{}" }))
            .Content.ReadFromJsonAsync<JsonObject>())!["delivered"]! > 0);
        // The upload runs after delivery, so the test waits for the file separately.
        await WaitFor(() => Task.FromResult(File.Exists(uploaded)));

        // The last attempt, the one that ended the retries, reached exactly one subscriber.
        Assert.Equal(1, (int)sent!["delivered"]!);
        Assert.True(File.Exists(uploaded));
    }

    [Fact]
    public async Task HealthReport_SendsTheHeartbeatWithTelemetry()
    {
        await Register();

        await fixture.Get<IHealthService>().SendHealthReportAsync();

        var report = (await fixture.Recorded("send-health-report")).Last()!["body"]!;
        Assert.Equal(fixture.Get<IConfigurationService>().GetInstallationInstance().Id, (string)report["deviceId"]!);
        Assert.Equal("location-1", (string)report["locationId"]!);
        Assert.Equal("company-1", (string)report["companyId"]!);
        Assert.Equal("All ok", (string)report["statusMessage"]!);
        // The telemetry names must match in this exact order.
        Assert.Equal(["cpu", "memory", "memory-shared-working-set-in-mb", "device-time-utc", "os-version", "os-is-64bits", "os-clr-version"],
            report["telemetry"]!.AsArray().Select(t => (string)t!["telemetry"]!));
    }

    [Fact]
    public async Task GemEvent_WhoseSendFails_IsQueued_AndDeliveredByTheQueueOnceTheCloudAnswers()
    {
        await Register();
        var posts = 0;
        // A throwaway web app stands in for the event-log route. Port 0 picks a free port, and
        // cloud.Urls gives the real address once the app has started.
        var builder = WebApplication.CreateBuilder();
        builder.WebHost.UseUrls("http://127.0.0.1:0");
        await using var cloud = builder.Build();
        // The first POST gets a 500 and every later one succeeds. Interlocked keeps the count
        // correct because requests run on server threads.
        cloud.MapPost("/agent/event-logs", () => Interlocked.Increment(ref posts) == 1 ? Results.StatusCode(500) : Results.Json(new { }));
        await cloud.StartAsync();
        var identityService = fixture.Get<IdentityService>();
        var identity = identityService.Read();
        // The new identity keeps the NGE host and copies the tokens and configuration id, so only
        // the event host changes.
        var failing = ProxyIdentity.FromHost(cloud.Urls.First(), identity.EldatecNgeHost);
        (failing.AccessToken, failing.RefreshToken, failing.PosConnectorConfigurationId) = (identity.AccessToken, identity.RefreshToken, identity.PosConnectorConfigurationId);
        identityService.Write(failing);
        var gem = new GEMService(fixture.Get<EventService>(), identityService);
        try
        {
            await gem.EnqueueEventAsync(new IntegrationProxy.Core.Models.EventData { Message = "menu sent" });
            // The queue loop starts without being awaited, so the test can wait on the post count
            // meanwhile.
            var processing = gem.ProcessQueueAsync();
            await WaitFor(() => Task.FromResult(posts >= 2));
            // Stopping before awaiting lets the loop finish, so the count can no longer change
            // during the assertion.
            gem.StopProcessing();
            await processing;

            // Two posts: the enqueued send that failed, then one delivery from the queue.
            Assert.Equal(2, posts);
        }
        finally
        {
            // Stops again here in case the try block threw before it stopped the loop, then
            // restores the shared identity.
            gem.StopProcessing();
            identityService.Write(identity);
        }
    }

    [Fact]
    public async Task PosConnectivity_AndHealthEndpoint_ReportTheConfiguredPosCheck()
    {
        await Register();

        var result = await fixture.Call<EmptyRequest, PosConnectivityTestResult>("TestPosConnectivity", new EmptyRequest());
        var health = await fixture.Agent.CreateClient().GetFromJsonAsync<JsonObject>("/health");

        Assert.True(result.Healthy);
        Assert.Equal("Healthy", (string)health!["status"]!);
    }

    [Fact]
    public async Task GetClient_RenewsAnExpiringToken_AndRaisesUnauthorizedWhenRenewalFails()
    {
        await Register();
        var identityService = fixture.Get<IdentityService>();
        var actionService = fixture.Get<IActionService>();
        var identity = identityService.Read();
        // A token that ends in one hour counts as expiring for GetClient, which replaces it with
        // one valid for more than 20 hours.
        var expiring = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(expires: DateTime.UtcNow.AddHours(1)));
        identity.AccessToken = expiring;
        identityService.Write(identity);

        await actionService.GetClient();

        Assert.NotEqual(expiring, identityService.Read().AccessToken);
        Assert.True(new JwtSecurityTokenHandler().ReadJwtToken(identityService.Read().AccessToken).ValidTo > DateTime.UtcNow.AddHours(20));

        var unauthorized = 0;
        actionService.UnauthorizedEvent += (_, _) => unauthorized++;
        // With no access token and a refresh token the cloud rejects, renewal fails. That raises
        // exactly one Unauthorized event and stops syncing.
        identity.AccessToken = "";
        identity.RefreshToken = "revoked";
        identityService.Write(identity);

        await actionService.GetClient();

        Assert.Equal(1, unauthorized);
        Assert.Equal(IntegrationProxy.Core.Models.ProxyStatus.Stopped, fixture.Get<SyncService>().SyncStatus);
    }

    [Fact]
    public async Task KioskOpenOrdersRoute_AsksThePosAndReturnsItsOpenOrders()
    {
        // Port 0 makes the fake POS listen on a free loopback port.
        using var pos = new TcpListener(IPAddress.Loopback, 0);
        pos.Start();
        // There are 44 empty fields. Only 0, 19, 22 and 23 are filled, and the assertions read
        // them back as the order id, total, name and table tent.
        var detail = Enumerable.Repeat("", 44).ToArray();
        (detail[0], detail[19], detail[22], detail[23]) = ("ticket-1", "1250", "Ann", "12");
        // Reads the first line as the request and skips lines until "END". It then sends one reply
        // line whose segments are split by "!", and returns the request.
        var asked = Task.Run(async () =>
        {
            using var client = await pos.AcceptTcpClientAsync();
            var stream = client.GetStream();
            var reader = new StreamReader(stream);
            var request = await reader.ReadLineAsync();
            while (await reader.ReadLineAsync() != "END") { }
            await stream.WriteAsync(System.Text.Encoding.UTF8.GetBytes("MSGTYPE|OpenOrdersList!ORDERDETAIL|" + string.Join("|", detail) + "!\n"));
            return request;
        });
        // This configuration points the POS at the listener's port and is written before Register
        // so that registration pulls it.
        fixture.WriteConfiguration("Main Street", "1", new JsonObject { ["SusIp"] = "127.0.0.1", ["SusPort"] = ((IPEndPoint)pos.LocalEndpoint).Port.ToString(), ["StoreID"] = "7" });
        try
        {
            await Register();

            var reply = await (await fixture.Agent.CreateClient().PostAsJsonAsync("/api/order/open", new { })).Content.ReadFromJsonAsync<JsonObject>();

            // Awaiting the listener task gives the request line the agent sent to the POS.
            Assert.StartsWith("MSGTYPE|GetOpenOrdersList", await asked);
            var order = reply!["orders"]![0]!;
            Assert.Equal("ticket-1", (string)order["orderDetails"]!["orderId"]!);
            Assert.Equal(1250, (int)order["orderDetails"]!["total"]!);
            Assert.Equal("Ann", (string)order["orderIdentity"]!["name"]!);
            Assert.Equal("12", (string)order["orderIdentity"]!["tableTent"]!);
        }
        finally
        {
            fixture.WriteConfiguration("Main Street", "1");
        }
    }
}
