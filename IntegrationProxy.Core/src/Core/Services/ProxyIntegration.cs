/*
 * Wraps the menu exports and log upload so that a 403 RequestFailedException leads to one
 * access-token refresh and then one retry of the same call. The refresh asks the agent client for
 * a new SAS URI and writes it into the stored configuration through the configuration service.
 * Only the first 403 is caught: a failure on the retry, or any other exception, goes to the
 * caller.
 */
using System.Net;
using System.Text;
using Azure;
using Google.Protobuf.WellKnownTypes;
using Eldatec.Pos.Agent.Client;
using IntegrationProxy.Core.Core;
using Pos.Interface;
using Pos.Sdk.ProxyIntegration;
using PosProxy.Config.Protos;
using PosProxyRequest = Eldatec.Pos.Data.PosProxyRequest;
using UploadRequest = Eldatec.Pos.Data.UploadRequest;

namespace IntegrationProxy.Core.Services;

public class ProxyIntegration : IProxyIntegration, IMenuProxyIntegration
{
    private readonly IMenuProxyIntegration menuIntegration;
    private readonly IConfigurationService configurationService;
    private readonly IdentityService identityService;
    private readonly IActionService actionService;

    public ProxyIntegration(
        IMenuProxyIntegration menuIntegration,
        IConfigurationService configurationService,
        IdentityService identityService,
        IActionService actionService)
    {
        this.menuIntegration = menuIntegration;
        this.configurationService = configurationService;
        this.identityService = identityService;
        this.actionService = actionService;
    }

    public async Task<IEnumerable<string>> ExportItem86List(ProxyConfiguration configuration,
        PosProxy.Config.Protos.ProxyIdentity proxyIdentity)
    {
        // The generic RetryAsync overload is used here so the item list from a retried call is
        // still returned.
        return await this.RetryAsync(() => this.menuIntegration.ExportItem86List(configuration, proxyIdentity));
    }

    public async Task ExportMenu(ProxyConfiguration configuration, PosProxy.Config.Protos.ProxyIdentity proxyIdentity)
    {
        await this.RetryAsync(() => this.menuIntegration.ExportMenu(configuration, proxyIdentity));
    }

    public async Task ExportLogFileAsync(ProxyConfiguration configuration, string blobPath, string fileContent)
    {
        // The identity and client are fetched inside the lambda, so a retry reads them again after
        // the refresh.
        await this.RetryAsync(async () =>
        {
            var identity = this.identityService.Read();
            var uploadRequest = new UploadRequest()
            {
                PosConnectorConfigurationId = identity.PosConnectorConfigurationId,
                FilePath = blobPath,
                FileContent = Encoding.UTF8.GetBytes(fileContent),
            };
            var client = await this.actionService.GetClient();
            await client.UploadAsync(uploadRequest);
        });
    }

    /// <summary>
    /// The action runs at most twice, so it must be safe to repeat after a partial first attempt.
    /// </summary>
    private async Task RetryAsync(Func<Task> action)
    {
        try
        {
            await action();
        }
        catch (RequestFailedException ex) when (ex.Status == (int)HttpStatusCode.Forbidden) // SAS TOKEN EXPIRED
        {
            // The refresh comes before the second attempt so that attempt can use the SAS URI
            // written to the configuration.
            await this.RefreshAccessTokenAsync();
            await action();
        }
    }

    private async Task<T> RetryAsync<T>(Func<Task<T>> action)
    {
        try
        {
            T result = await action();
            return result;
        }
        catch (RequestFailedException ex) when (ex.Status == (int)HttpStatusCode.Forbidden) // SAS TOKEN EXPIRED
        {
            await this.RefreshAccessTokenAsync();
            T result = await action();
            return result;
        }
    }

    public async Task RefreshAccessTokenAsync()
    {
        // The configuration is read here, changed only in BlobConfig.SasUri and written back; this
        // is the way the new token reaches other readers of the configuration service.
        var configuration = this.configurationService.Read();
        var identity = this.identityService.Read();
        var baseUri = new Uri(identity.EldatecHost + "/agent/");
        var proxyRequest = new PosProxyRequest()
        {
            PosConnectorConfigurationId = identity.PosConnectorConfigurationId,
        };
        var client = await this.actionService.GetClient();
        var sasTokenResponse =
            await client.GenerateSasTokenUriAsync(proxyRequest);
        configuration.BlobConfig.SasUri = sasTokenResponse.SasTokenUri;
        this.configurationService.Write(configuration);
    }
}
