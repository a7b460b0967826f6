/*
 * Holds the proxy's identity, meaning the two service hosts plus the refresh and access tokens,
 * and persists it in proxy-identity.json. IdentityService caches the identity after the first
 * read. Write and Delete update the file and then the cache, while ForEnvironment only replaces
 * the cached copy with one built from the configured endpoint sets.
 */
using IntegrationProxy.Core.Models;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using Serilog;

namespace IntegrationProxy.Core.Services
{
    // Holds the identity information for the Eldatec Pos agent to authenticate
    public class ProxyIdentity
    {
        /// <summary>
        /// Creates an identity with hosts only; the tokens stay null and the connector
        /// configuration id stays empty.
        /// </summary>
        public static ProxyIdentity FromHost(string apimBaseUrl, string ngeBaseUrl) {
            return new ProxyIdentity
            {
                EldatecHost = apimBaseUrl,
                EldatecNgeHost = ngeBaseUrl
            };
        }

        [JsonProperty("eldatecHost")]
        public string EldatecHost { get; private set; }

        [JsonProperty("eldatecNgeHost")]
        public string EldatecNgeHost { get; private set; }

        [JsonProperty("refreshToken")]
        public string RefreshToken { get; set; }

        [JsonProperty("accessToken")]
        public string AccessToken { get; set; }

        [JsonProperty("posConnectorConfigurationId")]
        public string PosConnectorConfigurationId { get; set; } = string.Empty;
    }

    // IdentityService.cs
    public class IdentityService (
        LocalDiskService localDiskService, 
        IOptions<ApimEnvironmentEndpoints> apimEndpoints,
        IOptions<NgeEnvironmentEndpoints> ngeEndpoints
    ) {

        public ProxyIdentity ProxyIdentity { get; private set; }

        public ProxyIdentity Read()
        {
            if (ProxyIdentity == null)
            {
                ProxyIdentity = localDiskService.ReadFromDisk<ProxyIdentity>("proxy-identity.json");
            }

            return ProxyIdentity;
        }

        public ProxyIdentity ForEnvironment(string env) {
            // Matching ignores case, so Test and TEST both pick the test endpoint; any other name,
            // including an empty one, falls back to Prod, and a null env throws at ToLower.
            var apimBaseUrl = env.ToLower() switch {
                "test" => apimEndpoints.Value.Test,
                "reg" => apimEndpoints.Value.Reg,
                "stage" => apimEndpoints.Value.Stage,
                _ => apimEndpoints.Value.Prod
            };

            var ngeBaseUrl = env.ToLower() switch {
                "test" => ngeEndpoints.Value.Test,
                "reg" => ngeEndpoints.Value.Reg,
                "stage" => ngeEndpoints.Value.Stage,
                _ => ngeEndpoints.Value.Prod
            };

            // The new identity is not written to disk. It has no refresh token, so IsAuthenticated
            // reports false until an identity with one is set through Write.
            this.ProxyIdentity = ProxyIdentity.FromHost(apimBaseUrl, ngeBaseUrl);

            return this.ProxyIdentity;

        }
        public void Write(ProxyIdentity identity)
        {
            localDiskService.WriteToDisk("proxy-identity.json", identity);
            this.ProxyIdentity = identity;
        }

        public void Delete()
        {
            localDiskService.DeleteFile("proxy-identity.json");

            this.ProxyIdentity = null;
        }

        public bool IsAuthenticated()
        {
            ProxyIdentity identity = Read();
            // Only the presence of the refresh token is checked; the access token and any expiry
            // are not considered.
            if (identity == null || string.IsNullOrEmpty(identity.RefreshToken))
            {
                return false;
            }
            return true;
        }
    }
}
