/*
 * Declares the asynchronous order operations a proxy integration must supply: starting an order,
 * validating it, paying for it, updating it, listing open orders, and looking up or activating a
 * card. Every operation takes a session id string, and all but InitiateOrder take a
 * ProxyConfiguration. Each method returns a task of its own reply type.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using PosProxy.Config.Protos;
using Pos.Sdk.Protos;

namespace Pos.Sdk.ProxyIntegration
{
    public interface IOrderProxyIntegration
    {
        /// <summary>
        /// This is the only operation that takes a PosIntegrationConfig instead of a
        /// ProxyConfiguration, and it receives no order.
        /// </summary>
        Task<InitiateOrderReply> InitiateOrder(
            PosIntegrationConfig integrationConfig,
            string sessionId);

        Task<ValidateOrderReply> ValidateOrder(
            PosOrder order,
            OrderIdentity identity,
            ProxyConfiguration config,
            IEnumerable<OrderDiscount> discounts,
            string sessionId);

        Task<PayForOrderReply> PayForOrder(
            string orderId,
            PosOrder order,
            OrderTip tip,
            OrderIdentity identity,
            IEnumerable<OrderPayment> payments,
            ProxyConfiguration config,
            IEnumerable<OrderDiscount> discounts,
            string sessionId);

        /// <summary>
        /// Unlike PayForOrder, this takes no discounts, and its ProxyConfiguration parameter is
        /// named integrationConfig.
        /// </summary>
        Task<UpdateOrderReply> UpdateOrder(
            string orderId,
            PosOrder order,
            OrderTip tip,
            OrderIdentity identity,
            IEnumerable<OrderPayment> payments,
            ProxyConfiguration integrationConfig,
            string sessionId);

        Task<GetOpenOrdersReply> GetOpenOrders(
            ProxyConfiguration config,
            string sessionId);

        Task<GetCardDetailsReply> GetCardDetails(
            GetCardDetailsRequest request,
            ProxyConfiguration config,
            string sessionId);

        /// <summary>
        /// This works from a card number plus product choices and payments rather than from a
        /// PosOrder.
        /// </summary>
        Task<ActivateCardReply> ActivateCard(
            string cardNumber,
            IEnumerable<ProductChoice> items,
            IEnumerable<OrderPayment> payments,
            ProxyConfiguration config,
            string sessionId);
    }
}
