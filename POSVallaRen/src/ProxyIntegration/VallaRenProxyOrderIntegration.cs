/*
 * Adapts the proxy order interface to SUS. Each supported call reads
 * VallaRenIntegrationConfiguration from the proxy configuration, builds a fresh
 * SusOrderTransportService, SusOrderMetadataService and SusOrderService, and forwards to the
 * matching SusOrderService method. Only the injected event worker and logger factory are kept
 * between calls, so each request gets its own service instances. InitiateOrder, GetCardDetails and
 * ActivateCard throw NotSupportedException.
 */
using Microsoft.Extensions.Logging;
using Pos.Interface.GEM;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Pos.Sdk.Protos;
using POS.VallaRen.Models;
using POS.VallaRen.Services;
using PosProxy.Config.Protos;
using PosOrder = Pos.Sdk.Protos.PosOrder;

namespace POS.VallaRen.ProxyIntegration;

public class VallaRenProxyOrderIntegration : IOrderProxyIntegration
{
    /// <summary>
    /// Passed to every SusOrderTransportService and SusOrderService this class creates.
    /// </summary>
    private readonly IPosEventWorker posEventWorker;
    /// <summary>
    /// Used to create a typed logger for each new transport service.
    /// </summary>
    private readonly ILoggerFactory loggerFactory;

    public VallaRenProxyOrderIntegration(IPosEventWorker posEventWorker, ILoggerFactory loggerFactory)
    {
        this.posEventWorker = posEventWorker;
        this.loggerFactory = loggerFactory;
    }

    public Task<InitiateOrderReply> InitiateOrder(Pos.Sdk.Protos.PosIntegrationConfig integrationConfig, string sessionId)
    {
        throw new NotSupportedException();
    }
    
    /// <summary>
    /// Validation is handed to SusOrderService.CreateOrder with the order, identity and discounts;
    /// two of its arguments get null because this call has nothing to supply for them.
    /// </summary>
    public async Task<ValidateOrderReply> ValidateOrder(PosOrder order, OrderIdentity identity, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
    {
        var susConfig = config.PosConfig.ToObject<VallaRenIntegrationConfiguration>();
        var orderTransportService = new SusOrderTransportService(posEventWorker, loggerFactory.CreateLogger<SusOrderTransportService>());
        var orderMetadataService = new SusOrderMetadataService();
        var orderService = new SusOrderService(posEventWorker, orderTransportService, orderMetadataService);
        return await orderService.CreateOrder(susConfig, order, null, identity, discounts, null, sessionId);
    }

    /// <summary>
    /// Passes the order id, tip, payments and discounts through to SusOrderService.PayForOrder,
    /// with null for one argument this interface does not provide.
    /// </summary>
    public async Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip,
        OrderIdentity identity,
        IEnumerable<OrderPayment> payments, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
    {
        var susConfig = config.PosConfig.ToObject<VallaRenIntegrationConfiguration>();
        var orderTransportService = new SusOrderTransportService(posEventWorker, loggerFactory.CreateLogger<SusOrderTransportService>());
        var orderMetadataService = new SusOrderMetadataService();
        var orderService = new SusOrderService(posEventWorker, orderTransportService, orderMetadataService);
        return await orderService.PayForOrder(orderId, order, tip, identity, payments, susConfig, discounts, null, sessionId);
    }

    /// <summary>
    /// Built the same way as the other calls; UpdateOrder receives no discounts, unlike
    /// PayForOrder.
    /// </summary>
    public async Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity,
        IEnumerable<OrderPayment> payments, ProxyConfiguration config, string sessionId)
    {
        var susConfig = config.PosConfig.ToObject<VallaRenIntegrationConfiguration>();
        var orderTransportService = new SusOrderTransportService(posEventWorker, loggerFactory.CreateLogger<SusOrderTransportService>());
        var orderMetadataService = new SusOrderMetadataService();
        var orderService = new SusOrderService(posEventWorker, orderTransportService, orderMetadataService);
        return await orderService.UpdateOrder(orderId, order, tip, identity, payments, susConfig, sessionId);
    }

    /// <summary>
    /// The configuration is read after the services are built, which is harmless because none of
    /// their constructors takes it.
    /// </summary>
    public async Task<GetOpenOrdersReply> GetOpenOrders(ProxyConfiguration integrationConfig, string sessionId)
    {
        var orderTransportService = new SusOrderTransportService(posEventWorker, loggerFactory.CreateLogger<SusOrderTransportService>());
        var orderMetadataService = new SusOrderMetadataService();
        var orderService = new SusOrderService(posEventWorker, orderTransportService, orderMetadataService);

        var susConfig = integrationConfig.PosConfig.ToObject<VallaRenIntegrationConfiguration>();
        return await orderService.GetOpenOrders(susConfig, sessionId);
    }

    public Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request, ProxyConfiguration config, string sessionId)
    {
        throw new NotSupportedException();
    }

    public Task<ActivateCardReply> ActivateCard(string cardNumber, IEnumerable<Pos.Sdk.Protos.ProductChoice> items, IEnumerable<OrderPayment> payments, ProxyConfiguration config, string sessionId)
    {
        throw new NotSupportedException();
    }
}
