/*
 * Holds the integration settings as a plain settable object. The health check in this document
 * converts the proxy's POS config into it and reads the three base URLs from it.
 */
namespace Pos.Mulesoft.Core
{
    public class MulesoftIntegrationConfiguration
    {
        /// <summary>
        /// String settings default to empty rather than null, so checks such as IsNullOrWhiteSpace
        /// treat an unset value as missing.
        /// </summary>
        public string BaseUrl { get; set; } = string.Empty;
        public string AuthBaseUrl { get; set; } = string.Empty;
        public string ClientId { get; set; } = string.Empty;
        public string APIUsername { get; set; } = string.Empty;
        public string APIPassword { get; set; } = string.Empty;
        public string OrgShortName { get; set; } = string.Empty;
        public string MulesoftOrderUrl { get; set; } = string.Empty;
        public string MulesoftAPIUsername { get; set; } = string.Empty;
        public string MulesoftAPIPassword { get; set; } = string.Empty;
        public string Location { get; set; } = string.Empty;
        public string RevenueCenter { get; set; } = string.Empty;
        public int PriceSequence { get; set; }
        public bool EnableMenuWebhooks { get; set; }
        public string Menu { get; set; } = string.Empty;
        public int DefinitionSequence { get; set; }
        public bool EnableOrderTypeDefinitionMapping { get; set; }
        public string OrderTypeDefinitionMap { get; set; } = string.Empty;
        public bool IsCheckValidToken { get; set; }
        public bool IsValidatePassword { get; set; }
        /// <summary>
        /// Unlike the other strings, these two have no initializer and stay null when not set.
        /// </summary>
        public string EmployeeId { get; set; }
        public string EmployeeNumber { get; set; }
        /// <summary>
        /// Nullable, so an unset store id stays null rather than becoming zero.
        /// </summary>
        public int? ReceiptStoreId { get; set; }
        public string FiscalCodeMode { get; set; } = "PreHarmony";

        /// <summary>
        /// The health check tries this address first, then the secondary address, then BaseUrl.
        /// Only the primary address is required.
        /// </summary>
        public string PrimaryLocalOrderBaseUrl { get; set; } = string.Empty;
        public string SecondaryLocalOrderBaseUrl { get; set; } = string.Empty;

        public bool UseInStoreAPI { get; set; }
        public bool IsAgentV2 { get; set; }
        public string eldatecAgentAPIHost1 { get; set; } = string.Empty;

    }
}
