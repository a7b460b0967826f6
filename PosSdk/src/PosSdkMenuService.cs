/*
 * Gives the connector layer the latest menu and menu-discount snapshots for a connector
 * configuration id, fetched through the webhook API client. Nothing is cached, so each call makes
 * a fresh request, and each result is wrapped in its read-only DTO.
 */
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Shared;
using System;
using System.Threading.Tasks;

namespace Pos.Sdk
{
    public class PosSdkMenuService : IPosSdkMenuService
    {
        private readonly IPosServiceWebhookApiClient posServiceWebhookApiClient;
        public PosSdkMenuService(IPosServiceWebhookApiClient posServiceWebhookApiClient)
        {
            // Fails fast at construction when dependency injection supplied no client, instead of
            // failing later on the first menu call.
            if (posServiceWebhookApiClient == null)
            {
                throw new Exception("IPosServiceWebhookApiClient is null, is a class that inherits IPosServiceWebhookApiClient registered in DI?");
            }
            this.posServiceWebhookApiClient = posServiceWebhookApiClient;
        }
        public async Task<PosReadOnlyMenuDto> GetMenu(string posConnectorConfigurationId)
        {
            var posReadOnlyMenuDto = await posServiceWebhookApiClient.GetLatestMenuSnapshotDto(posConnectorConfigurationId);
            // Wraps the fetched snapshot in the read-only type that this service returns to the
            // connector layer.
            var posMenuDto = new PosReadOnlyMenuDto(posReadOnlyMenuDto);
            return posMenuDto;
        }
        public async Task<PosReadOnlyMenuDiscountDto> GetMenuDiscount(string posConnectorConfigurationId)
        {
            var posReadOnlyMenuDto = await posServiceWebhookApiClient.GetLatestMenuDiscountSnapshotDto(posConnectorConfigurationId);
            var posMenuDto = new PosReadOnlyMenuDiscountDto(posReadOnlyMenuDto);
            return posMenuDto;
        }
    }
}
