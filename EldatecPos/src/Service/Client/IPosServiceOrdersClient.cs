/*
 * Declares the order calls. Each takes the connector configuration id first and a request body,
 * and returns a nullable reply. The example calls InitiateOrderAsync, then CreateOrderAsync with
 * the returned OrderId to get totals, then SubmitOrderAsync with the same session, order, totals
 * and payments.
 */
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Service.Client;

/// <summary>
/// The per-connector order endpoints of the POS service, as PosServiceOrdersClient calls them.
/// </summary>
public interface IPosServiceOrdersClient
{
    Task<InitiateOrderReplyDto?> InitiateOrderAsync(string posConnectorConfigurationId, InitiateOrderRequestBody item);
    Task<CreateOrderReplyDto?> CreateOrderAsync(string posConnectorConfigurationId, CreateOrderRequestBody item);
    Task<SubmitOrderReplyDto?> SubmitOrderAsync(string posConnectorConfigurationId, SubmitOrderRequestBody item);
    Task<CouponReply?> ApplyCouponAsync(string posConnectorConfigurationId, CouponRequest item);
    Task<PaymentIntentStatusReplyDto?> GetPaymentIntentStatusAsync(string posConnectorConfigurationId, PaymentIntentStatusRequestBody item);
    Task<RemoveOrderReplyDto?> RemoveOrderAsync(string posConnectorConfigurationId, RemoveOrderRequestBody item);
    Task<PreCalculateOrderReplyDto?> PreCalculateOrderAsync(string posConnectorConfigurationId, PreCalculateOrderRequestBody item);
    Task<GetUpsellItemsBasedOnBasketReplyDto?> GetUpsellItemsBasedOnBasketAsync(string posConnectorConfigurationId,GetUpsellItemsBasedOnBasketRequestBody item);
    Task<ManageBasketProductsReplyDto?> ManageBasketProductsAsync(string posConnectorConfigurationId,ManageBasketProductsRequestBody item);
}
