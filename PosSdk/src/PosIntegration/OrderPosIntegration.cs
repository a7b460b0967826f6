/*
 * Defines the contract an order connector implements and adapts the gRPC order service onto it.
 * OrderPosIntegration unpacks each request into the positional arguments of IOrderPosIntegration
 * and returns the connector's task directly. Wherever a request carries a catalog, the catalog is
 * first wrapped in a PosReadOnlyMenu, which indexes items, categories, modifier groups, combos and
 * combo components by id; its lookups return null when an id is absent. Three operations have
 * default bodies that throw NotSupportedException, so a connector implements them only if it
 * supports them.
 */
using Grpc.Core;
using Pos.Sdk.Protos;
using PayForOrderLoyaltyInfo = Pos.Sdk.Protos.PayForOrderLoyaltyInfo;
using PosOrder = Pos.Sdk.Protos.PosOrder;
using System.Threading.Tasks;
using System.Collections.Generic;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Pos.Sdk.PosIntegration;

public interface IOrderPosIntegration
{
	Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId);

	/// <summary>
	/// Called by the service's CreateOrder handler; menu is null when the request carries no
	/// catalog.
	/// </summary>
	Task<ValidateOrderReply> ValidateOrder(string orderId, PosOrder order, OrderTip tip, int? charityAmount,
		OrderIdentity identity, PosReadOnlyMenu menu, PosIntegrationConfig integrationConfig,
		IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo, string sessionId);

	Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip,
		OrderIdentity identity, PosReadOnlyMenu menu, PosIntegrationConfig integrationConfig, string sessionId);

	Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip, int? charityAmount,
		OrderTotalValues totals, OrderIdentity identity, PosReadOnlyMenu menu, IEnumerable<OrderPayment> payments,
		PosIntegrationConfig integrationConfig, IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo, string sessionId);

	Task<RemoveOrderReply> RemoveOrder(string orderId, PosIntegrationConfig integrationConfig, string sessionId);

	Task<CouponReply> ApplyCoupon(PosIntegrationConfig integrationConfig, string orderId, string couponCode, string sessionId, PosReadOnlyMenu menu, PosOrder order, IEnumerable<OrderDiscount> discounts);

	Task<PaymentIntentStatusResponse> GetPaymentIntentStatus(PosIntegrationConfig integrationConfig, string trackingParam, OrderIdentity identity, string sessionId);
	
	/// <summary>
	/// This is a default interface implementation. A connector that does not override it throws
	/// NotSupportedException synchronously when the service handler calls it, because the body is a
	/// throw expression rather than a faulted task.
	/// </summary>
	Task<PreCalculateOrderReply> PreCalculateOrder(PosOrder order, PosReadOnlyMenu menu, PosIntegrationConfig integrationConfig, string sessionId)
		=> throw new NotSupportedException("PreCalculateOrder is not supported by this connector.");

	Task<GetUpsellItemsBasedOnBasketReply> GetUpsellItemsBasedOnBasket(PosIntegrationConfig integrationConfig, string orderId, string sessionId)
		=> throw new NotSupportedException("GetUpsellItemsBasedOnBasket is not supported by this connector.");
	
	Task<ManageBasketProductsReply> ManageBasketProducts(string orderId, PosOrder order, PosReadOnlyMenu menu, PosIntegrationConfig integrationConfig, string sessionId)
		=> throw new NotSupportedException("ManageBasketProducts is not supported by this connector.");
}

/// <summary>
/// An id-indexed, read-only view over a PosCatalog, built afresh for each request that carries a
/// menu.
/// </summary>
public class PosReadOnlyMenu
{
	public ReadOnlyDictionary<string, MenuItem> Items { get; }
	public ReadOnlyDictionary<string, MenuCategory> Categories { get; }
	public ReadOnlyDictionary<string, ModifierGroup> ModifierGroups { get; }
	public ReadOnlyDictionary<string, MenuCombo> Combos { get; }
	public ReadOnlyDictionary<string, MenuComboComponent> ComboComponents { get; }

	/// <summary>
	/// Each ToDictionary call throws ArgumentException if two entries in the same collection share
	/// an Id. The values are the catalog's own message objects, not copies. The lookups below throw
	/// ArgumentNullException for a null id, because the underlying Dictionary rejects null keys.
	/// </summary>
	public PosReadOnlyMenu(PosCatalog menu)
	{
		Items = new(menu.MenuItems.ToDictionary(i => i.Id, i => i));
		Categories = new(menu.Categories.ToDictionary(i => i.Id, i => i));
		ModifierGroups = new(menu.ModifierGroups.ToDictionary(m => m.Id, m => m));
		Combos = new(menu.Combos.ToDictionary(m => m.Id, m => m));
		ComboComponents = new(menu.ComboComponents.ToDictionary(m => m.Id, m => m));
	}

	/// <summary>
	/// Returns null instead of throwing for an unknown id; GetComboComponent, GetItem, GetCategory
	/// and GetModifierGroup follow the same check-then-index pattern.
	/// </summary>
	public MenuCombo GetCombo(string itemId)
	{
		if (!Combos.ContainsKey(itemId))
		{
			return null;
		}

		return Combos[itemId];
	}
	
	public MenuComboComponent GetComboComponent(string itemId)
	{
		if (!ComboComponents.ContainsKey(itemId))
		{
			return null;
		}

		return ComboComponents[itemId];
	}

	public MenuItem GetItem(string itemId)
	{
		if (!Items.ContainsKey(itemId))
		{
			return null;
		}

		return Items[itemId];
	}

	public MenuCategory GetCategory(string categoryId)
	{
		if (!Categories.ContainsKey(categoryId))
		{
			return null;
		}

		return Categories[categoryId];
	}
	
	public ModifierGroup GetModifierGroup(string groupId)
	{
		if (!ModifierGroups.ContainsKey(groupId))
		{
			return null;
		}

		return ModifierGroups[groupId];
	}
	
	/// <summary>
	/// Matches on each modifier's MenuItemId and returns the first match. For example, if group G
	/// holds modifiers with MenuItemIds A and B, then GetModifier("G", "B") returns the second one,
	/// and an unknown group or item id gives null.
	/// </summary>
	public Modifier GetModifier(string modifierGroupId, string modifierId)
	{
		var group = GetModifierGroup(modifierGroupId);
		if (group is null)
		{
			return null;
		}
		return group.Modifiers.FirstOrDefault(m => m.MenuItemId == modifierId);
	}
}

/// <summary>
/// Each handler forwards synchronously and returns the connector's task, so exceptions thrown
/// before the connector's first await surface directly from the handler.
/// </summary>
internal class OrderPosIntegration : PosOrderIntegrationService.PosOrderIntegrationServiceBase
{
	private readonly IOrderPosIntegration orderIntegration;

	/// <summary>
	/// Fails at construction with a message naming the interface when no connector is registered.
	/// </summary>
	public OrderPosIntegration(IOrderPosIntegration orderIntegration)
	{
		if (orderIntegration is null)
		{
			throw new Exception("IOrderPosIntegration is null, is a class that inherits IOrderPosIntegration registered in DI?");
		}
		
		this.orderIntegration = orderIntegration;
	}

	public override Task<InitiateOrderReply> InitiateOrder(InitiateOrderRequest request, ServerCallContext context)
	{
		return orderIntegration.InitiateOrder(request.PosIntegrationConfig, request.SessionId);
	}

	/// <summary>
	/// The service's CreateOrder RPC maps onto the connector's ValidateOrder, with the request
	/// fields laid out in the interface's positional order.
	/// </summary>
	public override Task<ValidateOrderReply> CreateOrder(ValidateOrderRequest request, ServerCallContext context)
	{
		return orderIntegration.ValidateOrder(
			request.OrderId, 
			request.Order,
			request.Tip,
			request.CharityAmount,
			request.Identity,
			request.Menu == null ? null : new PosReadOnlyMenu(request.Menu),
			request.PosIntegrationConfig,
			request.Discounts,
			request.LoyaltyInfo,
			request.SessionId);
	}

	public override Task<UpdateOrderReply> UpdateOrder(UpdateOrderRequest request, ServerCallContext context)
	{
		return orderIntegration.UpdateOrder(
			request.OrderId, 
			request.Order,
			request.Tip,
			request.Identity,
			request.Menu == null ? null : new PosReadOnlyMenu(request.Menu),
			request.PosIntegrationConfig,
			request.SessionId);
	}

	/// <summary>
	/// Sends totals and payments along with everything CreateOrder sends.
	/// </summary>
	public override Task<PayForOrderReply> PayForOrder(PayForOrderRequest request, ServerCallContext context)
	{
		return orderIntegration.PayForOrder(
			request.OrderId, 
			request.Order,
			request.Tip,
			request.CharityAmount,
			request.Totals,
			request.Identity,
			request.Menu == null ? null : new PosReadOnlyMenu(request.Menu),
			request.Payments,
			request.PosIntegrationConfig,
			request.Discounts,
			request.LoyaltyInfo,
			request.SessionId);
	}

	public override Task<RemoveOrderReply> RemoveOrder(RemoveOrderRequest request, ServerCallContext context)
	{
		return orderIntegration.RemoveOrder(request.OrderId, request.PosIntegrationConfig, request.SessionId);
	}

	/// <summary>
	/// The argument order follows the interface: config first, then orderId, couponCode and
	/// sessionId. All three of these are strings, so swapping them would still compile.
	/// </summary>
	public override Task<CouponReply> ApplyCoupon(CouponRequest request, ServerCallContext context)
	{
		return orderIntegration.ApplyCoupon(
			request.PosIntegrationConfig, 
			request.OrderId, 
			request.CouponCode, 
			request.SessionId, 
			request.Menu == null ? null : new PosReadOnlyMenu(request.Menu),
			request.Order,
			request.Discounts);
	}

	/// <summary>
	/// Payment-intent status needs no menu; the tracking parameter, identity and session id are
	/// passed as given.
	/// </summary>
	public override Task<PaymentIntentStatusResponse> GetPaymentIntentStatus(PaymentIntentStatusRequest request, ServerCallContext context)
	{
		return orderIntegration.GetPaymentIntentStatus(request.PosIntegrationConfig, request.TrackingParam, request.Identity, request.SessionId);
	}

	/// <summary>
	/// new(request.Menu) is target-typed to PosReadOnlyMenu from the interface parameter; without a
	/// connector override, the default implementation throws NotSupportedException here.
	/// </summary>
	public override Task<PreCalculateOrderReply> PreCalculateOrder(PreCalculateOrderRequest request, ServerCallContext context)
	{
		return orderIntegration.PreCalculateOrder(request.Order, request.Menu == null ? null : new(request.Menu), request.PosIntegrationConfig, request.SessionId);
	}

	/// <summary>
	/// Upsell suggestions take only the config, order id and session id, with no order or menu.
	/// </summary>
	public override Task<GetUpsellItemsBasedOnBasketReply> GetUpsellItemsBasedOnBasket(GetUpsellItemsBasedOnBasketRequest request, ServerCallContext context)
	{
		return orderIntegration.GetUpsellItemsBasedOnBasket(request.PosIntegrationConfig, request.OrderId, request.SessionId);
	}
	
	public override Task<ManageBasketProductsReply> ManageBasketProducts(ManageBasketProductsRequest request, ServerCallContext context)
	{
		// As in the other handlers, a null request menu becomes a null PosReadOnlyMenu.
		return orderIntegration.ManageBasketProducts(request.OrderId, request.Order, request.Menu == null ? null : new(request.Menu), request.PosIntegrationConfig, request.SessionId);
	}
}
