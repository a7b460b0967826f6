/*
 * Adapts the proxy order interface to Simphony Gen1 by handing validation and payment to per-call
 * worker objects. ValidateOrder and PayForOrder each deserialize the proxy's PosConfig into a
 * SimphonyIntegrationConfiguration and build a fresh SimphonyCalculateOrder or SimphonySubmitOrder
 * around the shared event worker. Each then copies the worker's result into the reply.
 */
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations.Order;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.ProxyIntegration;
using Pos.Sdk.Protos;
using PosProxy.Config.Protos;
using ProxyConfiguration = PosProxy.Config.Protos.ProxyConfiguration;
using Eldatec.Pos.Data;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations;

public class SimphonyProxyOrderIntegration : IOrderProxyIntegration
{
    /// <summary>
    /// Event worker injected once and passed to every calculator and submitter built here, so all
    /// requests and responses are reported through the same sink.
    /// </summary>
    private readonly Interface.GEM.IPosEventWorker posEventWorker;

    public SimphonyProxyOrderIntegration(Interface.GEM.IPosEventWorker posEventWorker)
    {
        this.posEventWorker = posEventWorker;
    }


    public Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId)
    {
        throw new NotImplementedException();
    }

    
    /// <summary>
    /// Deserializes PosConfig on every call and delegates to SimphonyCalculateOrder.CalculateOrder
    /// with the items, discounts and session id. The returned order id and totals go straight into
    /// the reply.
    /// </summary>
    public async Task<ValidateOrderReply> ValidateOrder(PosOrder order, OrderIdentity identity, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
    {
        var pos = new SimphonyCalculateOrder(config.PosConfig.ToObject<SimphonyIntegrationConfiguration>(), posEventWorker);
        (string orderId, OrderTotalValues totals) = await pos.CalculateOrder(order, discounts, sessionId);

        return new ValidateOrderReply()
        {
            OrderId = orderId,
            Totals = totals
        };
    }

    /// <summary>
    /// SubmitOrder sends the tip, identity, payments and discounts to the POS. The string it
    /// returns is the check number assigned by the POS, and it becomes the reply's OrderId.
    /// </summary>
    public async Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity,
        IEnumerable<OrderPayment> payments, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
    {
        var pos = new SimphonySubmitOrder(config.PosConfig.ToObject<SimphonyIntegrationConfiguration>(), posEventWorker);
        string posOrderId = await pos.SubmitOrder(order, tip, identity, payments, discounts, sessionId);

        return new PayForOrderReply
        {
            OrderId = posOrderId,
        };
    }

    public Task<GetOpenOrdersReply> GetOpenOrders()
    {
        throw new NotImplementedException();
    }


    public Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity,
        IEnumerable<OrderPayment> payments, ProxyConfiguration integrationConfig, string sessionId)
    {
        throw new NotImplementedException();
    }

    public Task<GetOpenOrdersReply> GetOpenOrders(ProxyConfiguration config, string sessionId)
    {
        throw new NotImplementedException();
    }

    
    public Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request, ProxyConfiguration config, string sessionId)
    {
        throw new NotImplementedException();
    }

    public Task<ActivateCardReply> ActivateCard(string cardNumber, IEnumerable<ProductChoice> items, IEnumerable<OrderPayment> payments,
        ProxyConfiguration config, string sessionId)
    {
        throw new NotImplementedException();
    }
}
