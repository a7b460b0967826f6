/*
 * Translates credentials received as a protobuf message into the input DTO and sends it to the
 * webhook API client, which updates the matching connector configuration record. Each call makes
 * one update request and returns nothing.
 */
using Eldatec.Pos.Data;
using Pos.Sdk.Protos;
using System;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    public class PosAcquiredCredentialsService : IPosAcquiredCredentialsService
    {
        private readonly IPosServiceWebhookApiClient posServiceWebhookApiClient;

        public PosAcquiredCredentialsService(IPosServiceWebhookApiClient posServiceWebhookApiClient)
        {
            this.posServiceWebhookApiClient = posServiceWebhookApiClient;
        }

        /// <summary>
        /// Updates PosCredentials on PosConnectorConfiguration
        /// </summary>
        /// <param name="posConnectorConfigurationId">The id of the record to be updated</param>
        /// <param name="posAcquiredCredentials">DTO containing updated inputs</param>
        /// <returns>Void</returns>
        public async Task StoreAcquiredCredentialsAsync(string posConnectorConfigurationId, PosAcquiredCredentials posAcquiredCredentials)
        {
            // Each token is copied only when present; an absent token becomes null in the DTO. A
            // token that is present but has no expiration time throws when ToDateTime is called on
            // it. Protobuf timestamps convert to UTC DateTime values. Metadata is passed through
            // unchanged.
            var posCredentials = new PosAcquiredCredentialsInputDto()
            {
                Id = posConnectorConfigurationId,
                PosCredentials = new PosAcquiredCredentialsDto
                {
                    PosRefreshToken = posAcquiredCredentials.RefreshToken == null ? null : new PosAcquiredTokenDto
                    {
                        TokenValue = posAcquiredCredentials.RefreshToken.TokenValue,
                        ExpirationTime = posAcquiredCredentials.RefreshToken.ExpirationTime.ToDateTime()
                    },
                    PosAccessToken = posAcquiredCredentials.AccessToken == null ? null : new PosAcquiredTokenDto
                    {
                        TokenValue = posAcquiredCredentials.AccessToken.TokenValue,
                        ExpirationTime = posAcquiredCredentials.AccessToken.ExpirationTime.ToDateTime()
                    },
                    PosCredentialMetadata = posAcquiredCredentials.PosCredentialMetadata
                }
            };

            // Any failure from the API client propagates to the caller.
            await posServiceWebhookApiClient.UpdatePosConnectorConfiguration(posCredentials);
        }
    }
}
