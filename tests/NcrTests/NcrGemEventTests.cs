/*
 * Runs the service's Program in-process and checks that its menu call to the cloud host is
 * recorded as an event by the platform functions host. InitializeAsync starts the platform host,
 * writes a copy of keyvalues.json aimed at that host's address and function key, and then starts
 * the configuration host on that copy. The service reads its settings from the configuration host.
 * DisposeAsync stops both hosts and deletes the temporary file.
 */
using System.Net.Http.Json;
using System.Text;
using AppConfiguration;
using Gem.Data;
using Google.Protobuf;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using PlatformFunctions;
using Pos.Sdk.Protos;

namespace NcrTests;

/// <summary>
/// The NCR service as its Program builds it, with its platform settings loaded from the App Configuration stand-in
/// (its keyvalues.json, pointed at the platform stand-in on a loopback port): its NCR calls end as GEM events there.
/// </summary>
public sealed class NcrGemEventTests(NcrCloudFixture cloud) : IClassFixture<NcrCloudFixture>, IAsyncLifetime
{
    readonly WebApplication platform = PlatformFunctionsHost.Build(["--urls", "http://127.0.0.1:0", "--FunctionKey", "key-1", "--DataFile", Path.Combine(AppContext.BaseDirectory, "platform-data.json")]);
    readonly string keyValues = Path.GetTempFileName();
    WebApplication? appConfiguration;

    public async Task InitializeAsync()
    {
        await platform.StartAsync();
        var settings = await File.ReadAllTextAsync(Path.Combine(AppContext.BaseDirectory, "keyvalues.json"));
        // The platform host's port is known only after StartAsync, so this rewrite must come after
        // it. The source keyvalues.json is left unchanged, and the edited text goes to the
        // temporary file.
        await File.WriteAllTextAsync(keyValues, settings.Replace("http://127.0.0.1:5095/", platform.Urls.First() + "/").Replace("local-function-key", "key-1"));
        appConfiguration = AppConfigurationHost.Build(["--urls", "http://127.0.0.1:0", "--Id", "id-1", "--DataFile", keyValues]);
        await appConfiguration.StartAsync();
    }

    [Fact]
    public async Task An_NCR_menu_call_ends_as_GEM_events_at_the_platform()
    {
        using var ncr = new WebApplicationFactory<Program>().WithWebHostBuilder(b =>
            b.UseSetting("PlatformSettings:AppConfigConnectionString", $"Endpoint={appConfiguration!.Urls.First()};Id=id-1;Secret=c2VjcmV0LTE="));
        var menu = new StringContent(JsonFormatter.Default.Format(new IntegrationRequest { PosIntegrationConfig = cloud.Config() }), Encoding.UTF8, "application/json");
        (await ncr.CreateClient().PostAsync("/v1/config/menu", menu)).EnsureSuccessStatusCode();

        var http = new HttpClient { BaseAddress = new Uri(platform.Urls.First()), DefaultRequestHeaders = { { "x-functions-key", "key-1" } } };
        List<Event>? events = null;
        // Events may be recorded after the POST returns. The platform is polled up to 50 times,
        // waiting 200 ms after each attempt, about 10 seconds in all, until a Read Menus Request
        // appears.
        for (var i = 0; i < 50 && events?.Any(e => e.Type == "Read Menus Request") != true; i++, await Task.Delay(200))
            events = await http.GetFromJsonAsync<List<Event>>("/api/GetEventsV2?company=co-1&location=loc-1&application=pos-ncr&module=ncr");

        var read = Assert.Single(events!, e => e.Type == "Read Menus Request");
        // The recorded data holds the menus URL on the cloud host and an empty request body.
        Assert.Equal(("External API", "NCR External API Call", $"{{\"url\":\"{cloud.Cloud.Urls.First()}/menu/v1/menus\",\"request\":\"\"}}"), (read.Category, read.Summary, read.Data));
    }

    public async Task DisposeAsync()
    {
        await appConfiguration!.StopAsync();
        await platform.StopAsync();
        File.Delete(keyValues);
    }
}
