/*
 * Carries one integration's connection, credential, site, menu and feature settings.
 * SimphonyConfigMapper.MergeSimphonyConfig builds a combined instance from organization and
 * location copies.
 */
namespace Pos.Oracle.Simphony.Gen2.Core.Models
{
    public class SimphonyIntegrationConfiguration
    {
        public string BaseUrl { get; set; }
        public string AuthBaseUrl { get; set; }
        public string ClientId { get; set; }
        public string APIUsername { get; set; }
        public string APIPassword { get; set; }
        public string OrgShortName { get; set; }
        public string Location { get; set; }
        public string RevenueCenter { get; set; }
        public string Menu { get; set; }
        public string DefaultPriceMenu { get; set; }
        public int PriceSequence { get; set; }
        public string CalorieNutritionalDataId { get; set; }
        /// <summary>
        /// The nullable flags start as false, not null, so a new instance reads false; null appears
        /// only when explicitly assigned.
        /// </summary>
        public bool? IsMenuCategories { get; set; } = false;
        public string EmployeeId { get; set; }
        public string EmployeeNumber { get; set; }
        public bool? EnableWebhooks { get; set; } = false;
        public bool? EnableOrderTypeDefinitionMapping { get; set; } = false;
        /// <summary>
        /// Starts as an empty string rather than null, while PriceSequence, a plain int, starts at
        /// 0.
        /// </summary>
        public string OrderTypeDefinitionMap { get; set; } = string.Empty;
        public bool? UseInStoreAPI { get; set; } = false;
        public bool? IsAgentV2 { get; set; } = false;
        public string NegativelyPricedCategories { get; set; }
        public string PrimaryLocalOrderBaseUrl { get; set; }
        public string SecondaryLocalOrderBaseUrl { get; set; }
        public string eldatecAgentAPIHost1 { get; set; }
    }
}
