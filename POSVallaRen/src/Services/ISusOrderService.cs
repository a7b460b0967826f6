/*
 * Declares asynchronous order operations, each taking the integration configuration and a session
 * id and returning a reply type from Pos.Sdk.Protos.
 */
using Pos.Sdk.Protos;
using System.Collections.Generic;
using System.Threading.Tasks;
using POS.VallaRen.Models;

namespace POS.VallaRen.Services
{
    public interface ISusOrderService
    {
        /// <summary>
        /// Takes no order id, unlike PayForOrder and UpdateOrder, and its reply is a
        /// ValidateOrderReply.
        /// </summary>
        Task<ValidateOrderReply> CreateOrder(
            VallaRenIntegrationConfiguration integrationConfig,
            PosOrder order,
            OrderTip tip,
            OrderIdentity identity,
            IEnumerable<OrderDiscount> discounts,
            PayForOrderLoyaltyInfo loyaltyInfo,
            string sessionId);
        /// <summary>
        /// Takes an existing order id and payments in addition to the order, tip, identity,
        /// discounts and loyalty info that CreateOrder takes.
        /// </summary>
        Task<PayForOrderReply> PayForOrder(
            string orderId,
            PosOrder order,
            OrderTip tip,
            OrderIdentity identity,
            IEnumerable<OrderPayment> payments,
            VallaRenIntegrationConfiguration integrationConfig,
            IEnumerable<OrderDiscount> discounts,
            PayForOrderLoyaltyInfo loyaltyInfo,
            string sessionId);
        /// <summary>
        /// Takes payments like PayForOrder but no discounts or loyalty info.
        /// </summary>
        Task<UpdateOrderReply> UpdateOrder(
            string orderId,
            PosOrder order,
            OrderTip tip,
            OrderIdentity identity,
            IEnumerable<OrderPayment> payments,
            VallaRenIntegrationConfiguration integrationConfig,
            string sessionId);
        /// <summary>
        /// Needs only the configuration and session id, with no order data.
        /// </summary>
        Task<GetOpenOrdersReply> GetOpenOrders(
            VallaRenIntegrationConfiguration integrationConfig,
            string sessionId);
    }
}
