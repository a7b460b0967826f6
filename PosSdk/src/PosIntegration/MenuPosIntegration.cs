/*
 * Serves the gRPC menu-integration service by forwarding each call to one of two injected
 * collaborators. Catalog, concession, order-type, tender, upsell, discount and device queries go
 * to the IMenuPosIntegration. Manifest, configuration-check, health, webhook and log-file calls go
 * to the IPosIntegrationConfigInteractor. Most handlers pass the request's PosIntegrationConfig
 * along, then either return the collaborator's reply unchanged or wrap its result in the matching
 * reply message. The class keeps no state beyond the two references set in the constructor, so
 * calls need no particular order, and the ServerCallContext is never read.
 */
using Google.Protobuf.WellKnownTypes;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Pos.Sdk.PosIntegration;

internal class MenuPosIntegration : PosMenuIntegrationService.PosMenuIntegrationServiceBase
{
	/// <summary>
	/// Source for menu, catalog, order-type, tender, upsell, custom-field, discount and device
	/// data.
	/// </summary>
	private readonly IMenuPosIntegration menuIntegration;
	/// <summary>
	/// Handles manifest, configuration-check, health, webhook and log-file calls; only
	/// GetIntegrationManifest and GetServiceHealthStatus call it without a config.
	/// </summary>
	private readonly IPosIntegrationConfigInteractor configInteractor;

	/// <summary>
	/// Both dependencies are checked here so that a missing registration fails when the service is
	/// constructed, not on the first RPC; each plain Exception message names the interface that
	/// needs to be registered.
	/// </summary>
	public MenuPosIntegration(IMenuPosIntegration menuIntegration, IPosIntegrationConfigInteractor configInteractor)
	{
		if (menuIntegration is null)
		{
			throw new Exception("IMenuPosIntegration is null, is a class that inherits IMenuPosIntegration registered in DI?");
		}
		
		this.menuIntegration = menuIntegration;

		if (configInteractor is null)
		{
			throw new Exception("IPosIntegrationConfigInteractor is null, is a class that inherits IPosIntegrationConfigInteractor registered in DI?");
		}
		
		this.configInteractor = configInteractor;
	}

	public override async Task<GetLocationInformationReply> GetLocationInformation(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var locationInformation = await menuIntegration.GetLocationInformation(request.PosIntegrationConfig);

		return new GetLocationInformationReply
		{
			LocationInformation = locationInformation
		};
	}

	public override async Task<GetIntegrationSpecificConfigInfoReply> GetIntegrationSpecificConfigInfo(
		IntegrationRequest request, Grpc.Core.ServerCallContext context)
	{
		var config = await menuIntegration.GetIntegrationSpecificConfigInfo(request.PosIntegrationConfig);

		var json = default(string);
		// Only a non-null config is serialized, and System.Text.Json default options are used, so
		// property names keep their C# casing rather than being camel-cased.
		if (config is not null)
		{
			json = System.Text.Json.JsonSerializer.Serialize(config);
		}

		return new GetIntegrationSpecificConfigInfoReply
		{
			IntegrationSpecificConfigJson = json
		};
	}

	public override async Task<GetConcessionsReply> GetConcessions(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var concessions = await menuIntegration.GetConcessions(request.PosIntegrationConfig);

		// The collection initializer adds each element of the returned sequence to the repeated
		// Concessions field.
		return new GetConcessionsReply
		{
			Concessions = { concessions }
		};
	}

	public override async Task<GetMenuReply> GetMenuForConcession(MenuForConcessionRequest request,
		Grpc.Core.ServerCallContext context)
	{
		// The integration builds the whole GetMenuReply itself and this handler adds nothing to
		// it; GetMenu below works the same way.
		return await menuIntegration.GetMenuForConcession(request.PosIntegrationConfig, request.ConcessionId);
	}

	public override async Task<GetConcessionDetailsReply> GetConcessionDetails(MenuForConcessionRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var concession =
			await menuIntegration.GetConcessionDetails(request.PosIntegrationConfig,
				request.ConcessionId);

		return new GetConcessionDetailsReply
		{
			Concession = concession
		};
	}

	public override async Task<GetItem86Reply> GetItem86List(IntegrationRequest request, Grpc.Core.ServerCallContext context)
	{
		var item86List = await menuIntegration.GetItem86List(request.PosIntegrationConfig);

		// Item86List is filled the same way as Concessions, element by element into the repeated
		// field.
		return new GetItem86Reply
		{
			Item86List = { item86List }
		};
	}

	public override async Task<GetMenuReply> GetMenu(IntegrationRequest request, Grpc.Core.ServerCallContext context)
	{
		return await menuIntegration.GetMenu(request.PosIntegrationConfig);
	}

	public override async Task<GetLightMenuCatalogReply> GetLightMenuCatalog(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var model = await menuIntegration.GetLightMenuCatalog(request.PosIntegrationConfig);

		return new GetLightMenuCatalogReply
		{
			Menu = model
		};
	}

	/// <summary>
	/// Filtered and unfiltered raw menus share the GetMenuRawReply shape; only the integration
	/// method called differs.
	/// </summary>
	public override async Task<GetMenuRawReply> GetFilteredMenuRaw(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var file = await menuIntegration.GetFilteredMenuRaw(request.PosIntegrationConfig);
		return new GetMenuRawReply
		{
			File = file
		};
	}

	public override async Task<GetMenuRawReply> GetMenuRaw(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var file = await menuIntegration.GetMenuRaw(request.PosIntegrationConfig);
		return new GetMenuRawReply
		{
			File = file
		};
	}

	public override async Task<GetOrderTypesReply> GetOrderTypes(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		// The three lookups run one after another, not concurrently, and a failure in any one of
		// them fails the whole call, so no partial reply is returned.
		var orderTypes = await menuIntegration.GetOrderTypes(request.PosIntegrationConfig);
		var orderChannels = await menuIntegration.GetChannels(request.PosIntegrationConfig);
		var menuItemDefinition = await menuIntegration.GetMenuItemDefinitions(request.PosIntegrationConfig);
		
		// Channels and menu item definitions may come back null, and ?? new() turns that into an
		// empty collection so the reply carries empty repeated fields; OrderTypes is added exactly
		// as returned.
		return new GetOrderTypesReply
		{
			OrderTypes = { orderTypes },
			OrderChannels = { orderChannels ?? new() },
			MenuItemDefinitions = { menuItemDefinition ?? new() }
		};
	}

	public override async Task<GetTendersReply> GetTenders(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var tenders = await menuIntegration.GetTenders(request.PosIntegrationConfig);

		return new GetTendersReply
		{
			Tenders = tenders
		};
	}

	public override async Task<GetUpsellConfigurationReply> GetUpsells(GetUpsellConfigurationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		var config = await menuIntegration.GetUpsells(request.PosIntegrationConfig);

		return new GetUpsellConfigurationReply
		{
			Config = config
		};
	}

	public override async Task<IntegrationManifest> GetIntegrationManifest(IntegrationManifestRequest request,
		Grpc.Core.ServerCallContext context)
	{
		// The manifest is not tied to a location's config, so nothing from the request is passed
		// on.
		return await configInteractor.GetIntegrationManifest();
	}

	public override async Task<CheckConfigurationReply> CheckIntegrationConfiguration(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		return await configInteractor.CheckIntegrationConfiguration(request.PosIntegrationConfig);
	}

	public override async Task<GetHealthStatusResponse> GetHealthStatus(GetHealthStatusRequest request, Grpc.Core.ServerCallContext context)
	{
		return await configInteractor.GetHealthStatus(request.PosIntegrationConfig);
	}

	public override async Task<GetCustomFieldsReply> GetCustomFields(IntegrationRequest request, Grpc.Core.ServerCallContext context)
	{
		var customFields = await menuIntegration.GetCustomFields(request.PosIntegrationConfig);

		// A null result becomes an empty List<PosCustomField>, which leaves the CustomFields field
		// empty.
		return new GetCustomFieldsReply
		{
			CustomFields = { customFields ?? new List<PosCustomField>() }
		};
	}

	public override async Task<GetDiscountsReply> GetDiscounts(IntegrationRequest request, Grpc.Core.ServerCallContext context)
	{
		var discounts = await menuIntegration.GetDiscounts(request.PosIntegrationConfig);

		return new GetDiscountsReply
		{
			Discounts = { discounts }
		};
	}

	public override async Task<SubscribeToWebhooksReply> SubscribeToWebhooks(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		return await configInteractor.SubscribeToWebhooks(request.PosIntegrationConfig);
	}

	public override async Task<UnsubscribeToWebhooksReply> UnsubscribeToWebhooks(IntegrationRequest request,
		Grpc.Core.ServerCallContext context)
	{
		return await configInteractor.UnsubscribeToWebhooks(request.PosIntegrationConfig);
	}

	public override async Task<GetLogFilesReply> GetLogFileList(GetLogFilesRequest request,
		Grpc.Core.ServerCallContext context)
	{
		// The protobuf Timestamps are converted with ToDateTime, which yields UTC DateTime values;
		// MaxCount is passed unchanged.
		return await configInteractor.GetLogFileList(request.PosIntegrationConfig, request.StartDate.ToDateTime(),
			request.EndDate.ToDateTime(), request.MaxCount);
	}

	public override async Task<GetLogFileReply> GetLogFile(GetLogFileRequest request,
		Grpc.Core.ServerCallContext context)
	{
		return await configInteractor.GetLogFile(request.PosIntegrationConfig, request.Id);
	}

	public override async Task<GetDevicesReply> GetDevices(IntegrationRequest request, Grpc.Core.ServerCallContext context)
	{
		// Device data comes from the menu integration, not the config interactor, and its reply is
		// returned exactly as built.
		return await menuIntegration.GetDevices(request.PosIntegrationConfig);
	}

	public override async Task<GetServiceHealthResponse> GetServiceHealthStatus(GetServiceHealthRequest request, Grpc.Core.ServerCallContext context)
	{
		// Service health takes no config, unlike GetHealthStatus above, which is given the
		// request's config.
		return await configInteractor.GetServiceHealthStatus();
	}
}
