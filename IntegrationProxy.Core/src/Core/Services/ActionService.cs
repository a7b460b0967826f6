/*
 * Calls the agent backend for the stored identity: it registers with a code, fetches proxy
 * configuration, and tells the backend to resync the POS or that a sync has finished. Every call
 * goes through GetClient, which reads the identity again, renews the access token from the refresh
 * token when it is missing or close to expiry, and builds a new client for the identity's host.
 * When a refresh fails, UnauthorizedEvent is raised and the client is still returned with the old
 * token.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using System.Threading.Tasks;
using Eldatec.Pos.Agent.Client;
using Eldatec.Pos.Agent.Client.Exceptions;
using Eldatec.Pos.Data;
using Serilog;
using Sentry;

namespace IntegrationProxy.Core.Services
{
    public class UnAuthorizedArgs
    {
    }

    public class ActionService : IActionService
    {
        private readonly IdentityService identityService;

        public event EventHandler<UnAuthorizedArgs> UnauthorizedEvent;

        public ActionService(IdentityService identityService)
        {
            this.identityService = identityService;
        }

        /// <summary>
        /// A code of the form environment*code selects the environment: "staging*ABC123" gives
        /// environment staging and code ABC123. A code with no star, or with two stars, keeps
        /// "prod" and the whole trimmed code.
        /// </summary>
        public async Task Register(string code)
        {
            var environment = "prod";
            code = code.Trim();
            var secrets = code.Split("*");
            if (secrets.Length == 2)
            {
                environment = secrets[0];
                code = secrets[1];
            }

            var identity = identityService.ForEnvironment(environment);

            var request = new RegisterProxyRequest()
            {
                Code = code
            };
            
            var response = await (await GetClient()).RegisterAgentAsync(request);

            // The response supplies only a refresh token and a connector id; an access token comes
            // from RefreshAccessToken, which GetClient calls when the stored one is empty or close
            // to expiry.
            identity.RefreshToken                       = response.RefreshToken;
            identity.PosConnectorConfigurationId = response.PosConnectorConfigurationId;

            identityService.Write(identity);
        }

        public async Task<ProxyConfigResponse> GetProxyConfiguration(string syncVersion)
        {
            var identity = identityService.Read();

            // Without a stored identity no request is sent, and an empty response is returned.
            if(identity == null)
                return new ProxyConfigResponse();

            var request = new ProxyConfigRequest()
            {
                SyncVersion = syncVersion,
                PosConnectorConfigurationId = identity.PosConnectorConfigurationId
            };

            return await (await GetClient()).GetProxyConfigurationAsync(request);
        }

        public async Task ForcePosSync()
        {
            var identity = identityService.Read();

            var request = new PosProxyRequest()
            {
                PosConnectorConfigurationId = identity.PosConnectorConfigurationId
            };

            await (await GetClient()).SyncPosAsync(request);
        }
        
        public async Task MenuSyncFinished()
        {
            var identity = identityService.Read();

            var request = new PosProxyRequest()
            {
                PosConnectorConfigurationId = identity.PosConnectorConfigurationId
            };

            await (await GetClient()).MenuSyncFinishedAsync(request);
        }

        public async Task Item86SyncFinished(System.Collections.Generic.IEnumerable<string> menuItemIds)
        {
            var identity = identityService.Read();

            var request = new PosProxyRequest()
            {
                PosConnectorConfigurationId = identity.PosConnectorConfigurationId
            };

            await (await GetClient()).BulkSetItem86ListAsync(request);
        }

        /// <summary>
        /// A new client is built on every call from the currently stored host and access token. A
        /// registered agent whose token is empty or expiring renews it first, and raises
        /// UnauthorizedEvent when that fails.
        /// </summary>
        public async Task<IPosServiceAgentClient> GetClient()
        {
            var identity = identityService.Read();
            // A refresh is tried only when the identity has a refresh token; without one, the
            // client gets whatever access token is stored and no event is raised.
            if (!string.IsNullOrEmpty(identity.RefreshToken) && (string.IsNullOrEmpty(identity.AccessToken) || IsTokenExpired(identity.AccessToken))
                && !await RefreshAccessToken())
                EmitUnauthorizedEvent(new UnAuthorizedArgs());
            return new PosServiceAgentClient(new Uri(identity.EldatecHost + "/agent/"), identity.AccessToken);
        }

        /// <summary>
        /// On success both tokens are replaced and written together, because the refresh token is
        /// rotated as well. It returns false when there is no refresh token and on any failure:
        /// transient network errors log only a warning, and all other errors also go to Sentry.
        /// </summary>
        public async Task<bool> RefreshAccessToken()
        {
            var identity = identityService.Read();

            if (string.IsNullOrWhiteSpace(identity.RefreshToken))
                return false;
            try
            {
                var request = new AuthorizeProxyRequest()
                {
                    RefreshToken = identity.RefreshToken,
                    PosConnectorConfigurationId = identity.PosConnectorConfigurationId
                };

                var client = new PosServiceAgentClient(new Uri(identity.EldatecHost + "/agent/"), identity.AccessToken);
                var response = await client.AuthorizeProxyAsync(request);

                identity.AccessToken = response.AuthToken;
                identity.RefreshToken = response.RefreshToken;

                identityService.Write(identity);
                return true;
            }
            catch (Exception e)
            {
                if (NetworkErrors.IsTransient(e))
                {
                    Log.Warning(e, "Transient network failure refreshing access token.");
                    return false;
                }
                Log.Logger.Information("Failed to Authenticate Refresh Token.");
                SentrySdk.CaptureException(e);
                return false;
            }
        }

        private bool IsTokenExpired(string token)
        {
            var handler = new JwtSecurityTokenHandler();
            // A token counts as expired four hours before its ValidTo. At 07:00 UTC, a token valid
            // until 10:00 UTC is treated as expired because 10:00 is earlier than 11:00. A token
            // that does not read as a JWT is also treated as expired.
            if (handler.ReadToken(token) is JwtSecurityToken jwtToken)
                return jwtToken.ValidTo < DateTime.UtcNow.AddHours(4);
            return true;
        }

        /// <summary>
        /// This is virtual, so a subclass can change how the unauthorized signal is raised.
        /// </summary>
        protected virtual void EmitUnauthorizedEvent(UnAuthorizedArgs e)
        {
            UnauthorizedEvent?.Invoke(this, e);
        }

    }
}
