/*
 * Copies the SUS menu file to the agent. ExportMenu downloads it over SFTP into memory with the
 * configured credentials, then uploads the bytes through a client built by GetClient.
 * ExportItem86List always returns an empty list.
 */
using Eldatec.Pos.Agent.Client;
using Pos.Sdk.ProxyIntegration;
using PosProxy.Config.Protos;
using POS.VallaRen.Models;
using Pos.Sdk;

namespace POS.VallaRen.ProxyIntegration;

public class VallaRenProxyMenuIntegration : IMenuProxyIntegration
{
    public Task<IEnumerable<string>> ExportItem86List(ProxyConfiguration configuration,
        ProxyIdentity proxyIdentity)
    {
        IEnumerable<string> outList = [];
        return Task.FromResult<IEnumerable<string>>(outList);
    }

    public async Task ExportMenu(ProxyConfiguration configuration, ProxyIdentity proxyIdentity)
    {
        var posConfig = configuration.PosConfig.ToObject<VallaRenIntegrationConfiguration>();
        var host = posConfig.SusIp;
        var username = posConfig.SusUsername;
        var password = posConfig.SusPassword;
        // The remote path ends in uppercase .Z, while the upload name taken from MenuFile ends in
        // lowercase .z.
        var menuPath = "/sec/fms2/menu/mmsmenu.mnu.Z";
        
        using var sftp = new Renci.SshNet.SftpClient(host, username, password);
        // The host key is trusted only if its SHA-256 fingerprint equals the configured value; any
        // other key is refused and Connect fails.
        sftp.HostKeyReceived += (_, e) => e.CanTrust = e.FingerPrintSHA256 == posConfig.SusHostKeyFingerprint;
        sftp.Connect();
        using var memoryStream = new MemoryStream();
        sftp.DownloadFile(menuPath, memoryStream);
        memoryStream.Position = 0;
        var filePath = "menu/" + VallaRenMenuConstants.MenuFile;
        var request = new Eldatec.Pos.Data.UploadRequest()
        {
            PosConnectorConfigurationId = proxyIdentity.PosConnectorConfigurationId,
            FilePath = filePath,
            FileContent = memoryStream.ToArray()
        };
        var client = await GetClient(proxyIdentity);
        await client.UploadAsync(request).ConfigureAwait(false);
        sftp.Disconnect();
    } 

    /// <summary>
    /// Creates a new agent client on each call, pointed at the host's /agent/ path and using the
    /// proxy access token.
    /// </summary>
    public Task<IPosServiceAgentClient> GetClient(ProxyIdentity proxyIdentity)
    {
        IPosServiceAgentClient client =
            new PosServiceAgentClient(new Uri(proxyIdentity.EldatecHost + "/agent/"), proxyIdentity.AccessToken);
        return Task.FromResult(client);
    }
}
