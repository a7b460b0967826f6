/*
 * Contract for creating and paying orders, using request and reply types from Pos.Sdk.Protos.
 * CreateOrder takes the configuration first and returns a ValidateOrderReply. PayForOrder takes an
 * order ID and payments, moves the configuration to sixth place, and returns a PayForOrderReply.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Pos.PixelPoint.Core.Models;
using Pos.Sdk.Protos;

namespace Pos.PixelPoint.Core.Services;

public interface IPixelPointOrderService
{
    Task<ValidateOrderReply> CreateOrder(
        PixelPointIntegrationConfiguration integrationConfig,
        PosOrder order,
        OrderTip tip,
        OrderIdentity identity,
        IEnumerable<OrderDiscount> discounts,
        PayForOrderLoyaltyInfo loyaltyInfo,
        string sessionId
    );

    Task<PayForOrderReply> PayForOrder(string orderId, 
        PosOrder order, 
        OrderTip tip, 
        OrderIdentity identity,
        IEnumerable<OrderPayment> payments,
        PixelPointIntegrationConfiguration integrationConfig,
        IEnumerable<OrderDiscount> discounts,
        PayForOrderLoyaltyInfo loyaltyInfo,
        string sessionId);
}
