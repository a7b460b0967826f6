/*
 * Combines an organization-level and a location-level configuration into a new one. URL,
 * credential, organization, default price menu, nutrition and employee settings prefer the
 * organization value and fall back to the location's. Site, revenue center, menu, price sequence,
 * category and webhook settings always come from the location.
 */
namespace Pos.Oracle.Simphony.Gen2.Core.Models.Mappers
{
    public static class SimphonyConfigMapper
    {
        /// <summary>
        /// locationConfig must not be null, because it is read unconditionally. A null
        /// organizationConfig makes every value come from the location. Members not assigned here,
        /// such as IsAgentV2, keep their initializer defaults.
        /// </summary>
        public static SimphonyIntegrationConfiguration MergeSimphonyConfig(SimphonyIntegrationConfiguration organizationConfig, SimphonyIntegrationConfiguration locationConfig)
        {
            return new SimphonyIntegrationConfiguration
            {
                BaseUrl = organizationConfig?.BaseUrl ?? locationConfig.BaseUrl,
                AuthBaseUrl = organizationConfig?.AuthBaseUrl ?? locationConfig.AuthBaseUrl,
                ClientId = organizationConfig?.ClientId ?? locationConfig.ClientId,
                APIUsername = organizationConfig?.APIUsername ?? locationConfig.APIUsername,
                APIPassword = organizationConfig?.APIPassword ?? locationConfig.APIPassword,
                OrgShortName = organizationConfig?.OrgShortName ?? locationConfig.OrgShortName,
                DefaultPriceMenu = organizationConfig?.DefaultPriceMenu ?? locationConfig.DefaultPriceMenu,
                CalorieNutritionalDataId = organizationConfig?.CalorieNutritionalDataId ?? locationConfig.CalorieNutritionalDataId,
                EmployeeId = !string.IsNullOrWhiteSpace(organizationConfig?.EmployeeId) ? organizationConfig.EmployeeId : locationConfig.EmployeeId,
                EmployeeNumber = !string.IsNullOrWhiteSpace(organizationConfig?.EmployeeNumber) ? organizationConfig.EmployeeNumber : locationConfig.EmployeeNumber,      
                Location = locationConfig.Location,
                RevenueCenter = locationConfig.RevenueCenter,
                Menu = locationConfig.Menu,
                PriceSequence = locationConfig.PriceSequence,
                NegativelyPricedCategories = locationConfig.NegativelyPricedCategories,
                IsMenuCategories = locationConfig.IsMenuCategories,
                EnableWebhooks = locationConfig.EnableWebhooks,
            };
        }
    }
}
