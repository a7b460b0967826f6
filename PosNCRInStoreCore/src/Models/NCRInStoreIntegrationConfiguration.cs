/*
 * Settings for the NCR in-store integration, read from the proxy's POS configuration.
 * ValidateOrder requires Organization, EnterpriseUnit, both keys, handlerId and both base URLs to
 * be non-empty.
 */
namespace Pos.NCR.InStore.Core.Models
{
    public class NCRInStoreIntegrationConfiguration
    {
        public string Organization { get; set; }
        public string EnterpriseUnit { get; set; } 
        public string? MenuName { get; set; } 
        /// <summary>
        /// True only when MenuName is neither null nor empty.
        /// </summary>
        public bool IsMenuNameDefined() => !string.IsNullOrEmpty(MenuName);
        public bool EnableWebhooks { get; set; } 
        public string ExternalTenderID { get; set; } 
        public string openDiscountID { get; set; } 
        public bool? inStoreOrdering { get; set; } 
        public string eldatecAgentAPIHost1 { get; set; }
        public string SharedKey { get; set; } = "SHARED_KEY_PLACEHOLDER";
        public string SecretKey { get; set; } = "SECRET_KEY_PLACEHOLDER";
        public string handlerId { get; set; }
        public string authenticationBaseUrl { get; set; }
        public string orderBaseUrl { get; set; }
        /// <summary>
        /// Read-only and fixed; unlike the other URLs, it cannot be set from configuration.
        /// </summary>
        public string BaseUrl => "https://api.ncr.com";
    }
}
