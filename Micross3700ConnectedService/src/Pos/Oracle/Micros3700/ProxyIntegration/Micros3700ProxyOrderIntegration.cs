/*
 * Implements the proxy order interface with placeholders. Each method ignores its arguments and
 * returns a completed task holding a newly built, empty reply, so no order is created, validated,
 * updated, paid for or looked up.
 */
using Pos.Sdk.Protos;
using Pos.Sdk.ProxyIntegration;
using PosProxy.Config.Protos;

namespace Pos.Oracle.Micros3700.ProxyIntegration;

public class Micros3700ProxyOrderIntegration : IOrderProxyIntegration
{
    public Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId)
    {
        return Task.FromResult(new InitiateOrderReply());
    }

    public Task<ValidateOrderReply> ValidateOrder(PosOrder order, OrderIdentity identity,
        ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
    {
        return Task.FromResult(new ValidateOrderReply());
    }

    /// <summary>
    /// The payments, tip and discounts passed in are not read, so nothing is charged or recorded.
    /// </summary>
    public Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity,
        IEnumerable<OrderPayment> payments, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts,
        string sessionId)
    {
        return Task.FromResult(new PayForOrderReply());
    }

    /// <summary>
    /// Both GetOpenOrders overloads behave alike; the one taking a configuration and session id
    /// returns the same empty reply.
    /// </summary>
    public Task<GetOpenOrdersReply> GetOpenOrders()
    {
        return Task.FromResult(new GetOpenOrdersReply());
    }

    public Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity,
        IEnumerable<OrderPayment> payments, ProxyConfiguration integrationConfig, string sessionId)
    {
        return Task.FromResult(new UpdateOrderReply());
    }

    public Task<GetOpenOrdersReply> GetOpenOrders(ProxyConfiguration config, string sessionId)
    {
        return Task.FromResult(new GetOpenOrdersReply());
    }

    public Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request, ProxyConfiguration config, string sessionId)
    {
        return Task.FromResult(new GetCardDetailsReply());
    }

    /// <summary>
    /// Card lookup and activation likewise report nothing, whatever card number, items or payments
    /// are passed.
    /// </summary>
    public Task<ActivateCardReply> ActivateCard(string cardNumber, IEnumerable<ProductChoice> items, IEnumerable<OrderPayment> payments, ProxyConfiguration config,
        string sessionId)
    {
        return Task.FromResult(new ActivateCardReply());
    }
}
