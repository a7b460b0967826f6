/*
 * Adapts the proxy order-integration contract to the PixelPoint order service, serving only order
 * validation and payment; every other operation throws NotSupportedException. Each supported call
 * turns the proxy configuration's PosConfig into PixelPoint settings, builds a new
 * PixelPointOrderService from the three injected dependencies and awaits it. No state is kept
 * between calls beyond those dependencies.
 */
using Microsoft.Extensions.Configuration;
using Pos.PixelPoint.Core.Models;
using Pos.PixelPoint.Core.Services;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Pos.Sdk.Protos;
using Pos.Interface.GEM;
using PosProxy.Config.Protos;

namespace Pos.PixelPoint.Core.ProxyIntegration;
public class PixelPointProxyOrderIntegration : IOrderProxyIntegration
{
    /// <summary>
    /// These three dependencies are passed unchanged to each service instance created per call.
    /// </summary>
    IPosEventWorker _posEventWorker;
    IHttpClientFactory _httpClientFactory;
    IConfiguration _appConfiguration;
    
    public PixelPointProxyOrderIntegration(IPosEventWorker posEventWorker, IHttpClientFactory httpClientFactory, IConfiguration appConfiguration)
    {
        _posEventWorker = posEventWorker;
        _httpClientFactory = httpClientFactory;
        _appConfiguration = appConfiguration;
    }

    /// <summary>
    /// These methods are not async, so the exception is thrown at call time rather than being
    /// stored in a returned faulted task.
    /// </summary>
    public Task<ActivateCardReply> ActivateCard(string cardNumber, IEnumerable<ProductChoice> items, IEnumerable<OrderPayment> payments, ProxyConfiguration config, string? sessionId)
    {
        throw new NotSupportedException();
    }

    /// <summary>
    /// Validation goes through the service's CreateOrder, forwarding the order, identity, discounts
    /// and session id.
    /// </summary>
    public async Task<ValidateOrderReply?> ValidateOrder(PosOrder order, OrderIdentity identity, ProxyConfiguration config, IEnumerable<OrderDiscount>? discounts, string? sessionId)
    {
        // The null-forgiving operator only silences the compiler, so a null result from ToObject
        // would still reach the service.
        PixelPointIntegrationConfiguration integrationConfiguration = config.PosConfig.ToObject<PixelPointIntegrationConfiguration>()!;
        PixelPointOrderService s = new(_posEventWorker, _httpClientFactory, _appConfiguration);
        return await s.CreateOrder(integrationConfiguration!, order, null, identity, discounts, null, sessionId);
    }

    public Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request, ProxyConfiguration config, string? sessionId)
    {
        throw new NotSupportedException();
    }

    public Task<GetOpenOrdersReply> GetOpenOrders(ProxyConfiguration config, string? sessionId)
    {
        throw new NotSupportedException();
    }

    public async Task<PayForOrderReply?> PayForOrder(string orderId, PosOrder order, OrderTip? tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration config, IEnumerable<OrderDiscount>? discounts, string? sessionId)
    {
        PixelPointIntegrationConfiguration integrationConfiguration = config.PosConfig.ToObject<PixelPointIntegrationConfiguration>()!;
        PixelPointOrderService s = new(_posEventWorker, _httpClientFactory, _appConfiguration);
        // The service takes the settings after the payments, not in the order this method receives
        // them.
        return await s.PayForOrder(orderId, order, tip, identity, payments, integrationConfiguration, discounts, null, sessionId);
    }

    public Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration integrationConfig, string? sessionId)
    {
        throw new NotSupportedException();
    }

    public Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig? integrationConfig, string? sessionId)
    {
        throw new NotSupportedException();
    }
}
