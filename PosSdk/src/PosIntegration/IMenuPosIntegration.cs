/*
 * Defines the contract a point-of-sale connector implements so callers can read location data,
 * concessions, menus in parsed and raw form, unavailable items, tenders, order types, channels,
 * discounts, upsells and devices, each call taking a PosIntegrationConfig. Every call is
 * asynchronous and stands alone; no method needs another to run first. The last three members have
 * default bodies, so a connector may leave them out.
 */
using Pos.Sdk.Protos;

namespace Pos.Sdk.PosIntegration;

public interface IMenuPosIntegration
{
    Task<LocationInformation> GetLocationInformation(PosIntegrationConfig posIntegrationConfig);
    Task<object?> GetIntegrationSpecificConfigInfo(PosIntegrationConfig posIntegrationConfig);
    Task<List<PosConcession>> GetConcessions(PosIntegrationConfig posIntegrationConfig);
    Task<GetMenuReply> GetMenuForConcession(PosIntegrationConfig posIntegrationConfig, string concessionId);
    Task<PosConcessionDetails?> GetConcessionDetails(PosIntegrationConfig posIntegrationConfig, string concessionId);
    Task<GetMenuReply> GetMenu(PosIntegrationConfig posIntegrationConfig);
    Task<RawFile> GetFilteredMenuRaw(PosIntegrationConfig posIntegrationConfig);
    Task<RawFile> GetMenuRaw(PosIntegrationConfig posIntegrationConfig);
    Task<HashSet<string>> GetItem86List(PosIntegrationConfig posIntegrationConfig);
    Task<TenderOptions> GetTenders(PosIntegrationConfig posIntegrationConfig);
    Task<List<PosOrderType>> GetOrderTypes(PosIntegrationConfig posIntegrationConfig);
    Task<List<PosOrderChannel>> GetChannels(PosIntegrationConfig posIntegrationConfig);
    Task<List<MenuDiscount>> GetDiscounts(PosIntegrationConfig posIntegrationConfig);
    Task<UpsellConfiguration> GetUpsells(PosIntegrationConfig posIntegrationConfig);
    Task<LightMenuCatalog> GetLightMenuCatalog(PosIntegrationConfig posIntegrationConfig);
    /// <summary>
    /// The default result is null, unlike GetCustomFields below, whose default is an empty list.
    /// </summary>
    Task<List<PosMenuItemDefinition>?> GetMenuItemDefinitions(PosIntegrationConfig posIntegrationConfig) => Task.FromResult<List<PosMenuItemDefinition>?>(null);
    Task<List<PosCustomField>?> GetCustomFields(PosIntegrationConfig posIntegrationConfig) => Task.FromResult<List<PosCustomField>?>([]);
    /// <summary>
    /// The default is an empty reply, not null.
    /// </summary>
    Task<GetDevicesReply> GetDevices(PosIntegrationConfig posIntegrationConfig) => Task.FromResult(new GetDevicesReply());
}
