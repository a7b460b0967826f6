/*
 * Starts the NcrCloudHost web app once per test class on a loopback port picked at start, and
 * builds integration configs that point at it. Port 0 means the real address is known only after
 * Start, which is why Config reads Cloud.Urls each time it is called. The organization, shared key
 * and secret given to the host match Config's defaults, so passing other values is how tests
 * provoke refusals.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using NcrCloud;
using Pos.Sdk.Protos;

namespace NcrTests;

/// <summary>The NCR cloud stand-in (stubs/NcrCloud, its data.json) on a loopback port.</summary>
public sealed class NcrCloudFixture : IDisposable
{
    public readonly WebApplication Cloud = NcrCloudHost.Build(["--urls", "http://127.0.0.1:0", "--Organization", "org-1", "--SharedKey", "shared-1", "--SecretKey", "secret-1"]);
    /// <summary>
    /// A standalone IHttpClientFactory, built outside any app's service container, for tests that
    /// call the host directly.
    /// </summary>
    public readonly IHttpClientFactory Http = new ServiceCollection().AddHttpClient().BuildServiceProvider().GetRequiredService<IHttpClientFactory>();

    public NcrCloudFixture() => Cloud.Start();

    public PosIntegrationConfig Config(string secretKey = "secret-1", string menuName = "Dinner", string organization = "org-1", string enterpriseUnit = "eu-1", bool webhooks = false)
    {
        var config = new PosIntegrationConfig { PosContext = new PosContext { CompanyId = "co-1", LocationId = "loc-1", PosConnectorConfigurationId = "conn-1" } };
        config.Options.Add(new Dictionary<string, string>
        {
            ["organization"] = organization, ["enterpriseUnit"] = enterpriseUnit, ["sharedKey"] = "shared-1", ["secretKey"] = secretKey,
            ["menuName"] = menuName, ["enableWebhooks"] = webhooks.ToString(), ["baseUrl"] = Cloud.Urls.First()
        });
        return config;
    }

    /// <summary>
    /// Dispose is synchronous, so it blocks on StopAsync.
    /// </summary>
    public void Dispose() => Cloud.StopAsync().Wait();
}
