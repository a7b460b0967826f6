/*
 * Calls the service's gRPC endpoints in-process through a channel over the test server's handler,
 * with protobuf marshallers built by hand. Call splits a "Service/Method" string into the service
 * name and method name, so any unary method can be reached without generated clients. The shared
 * cloud fixture is the backend, and tests that need a catalog fetch it first with Menu.
 */
using System.Net;
using Google.Protobuf;
using Grpc.Core;
using Grpc.Net.Client;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.AspNetCore.TestHost;
using Microsoft.Extensions.DependencyInjection;
using Moq;
using Pos.NCR;
using Pos.Sdk;
using Pos.Sdk.Protos;

namespace NcrTests;

/// <summary>
/// The NCR service as its Program builds it, called over gRPC, against the NCR cloud stand-in. The POS
/// service's webhook records are replaced by an empty webhook service, so orders are read back from NCR.
/// </summary>
public class NcrHostTests(NcrCloudFixture cloud) : IClassFixture<NcrCloudFixture>
{
    /// <summary>
    /// xUnit creates a new instance of the class for each test, so each test gets its own
    /// in-process host and call invoker.
    /// </summary>
    readonly CallInvoker grpc = Grpc(new WebApplicationFactory<Program>().WithWebHostBuilder(b => b.ConfigureTestServices(s => s.AddSingleton(Mock.Of<IPosWebhookService>()))));

    static CallInvoker Grpc(WebApplicationFactory<Program> host) =>
        GrpcChannel.ForAddress(host.Server.BaseAddress, new GrpcChannelOptions { HttpHandler = host.Server.CreateHandler() }).CreateCallInvoker();

    Task<TResponse> Call<TRequest, TResponse>(string method, TRequest request) where TRequest : class, IMessage<TRequest>, new() where TResponse : class, IMessage<TResponse>, new() =>
        grpc.AsyncUnaryCall(new Method<TRequest, TResponse>(MethodType.Unary, method.Split('/')[0], method.Split('/')[1], Marshaller<TRequest>(), Marshaller<TResponse>()), null, new CallOptions(), request).ResponseAsync;

    /// <summary>
    /// Requests are serialized with ToByteArray and replies are parsed with a fresh MessageParser,
    /// so both sides use the protobuf wire format.
    /// </summary>
    static Marshaller<T> Marshaller<T>() where T : class, IMessage<T>, new() => Marshallers.Create(m => m.ToByteArray(), new MessageParser<T>(() => new T()).ParseFrom);

    Task<GetMenuReply> Menu() => Call<IntegrationRequest, GetMenuReply>("PosMenuIntegrationService/GetMenu", new() { PosIntegrationConfig = cloud.Config() });

    [Fact]
    public async Task Menu_and_86_list_come_from_the_NCR_menu()
    {
        var menu = (await Menu()).Menu;
        var item86 = await Call<IntegrationRequest, GetItem86Reply>("PosMenuIntegrationService/GetItem86List", new() { PosIntegrationConfig = cloud.Config() });

        // The item ids and the 86 list come from the cloud host's data, where si-bacon is the only
        // item listed.
        Assert.Equal(["si-burger", "si-fries", "si-cheese", "si-bacon"], menu.MenuItems.Select(i => i.Id));
        Assert.Equal(["si-bacon"], item86.Item86List);
    }

    [Fact]
    public async Task Order_is_priced_by_NCR_then_paid()
    {
        var order = new PosOrder { ExternalOrderType = "Pickup", ExternalOrderChannel = "Web", Items = { new ProductChoice { ItemId = "si-burger", Quantity = 2, Discounts = { new OrderDiscount { DiscountId = "D1" } } } } };
        var menu = (await Menu()).Menu;

        var created = await Call<ValidateOrderRequest, ValidateOrderReply>("Order.PosOrderIntegrationService/CreateOrder",
            new() { PosIntegrationConfig = cloud.Config(), Menu = menu, Order = order, SessionId = "s-1", Identity = new OrderIdentity { Name = "Ann Lee" } });
        // PayForOrder reuses the OrderId returned by CreateOrder, so the two calls must run in
        // this order. PreTipTotal 880 is 1000 less 200 of D1 discount, plus 80 tax.
        var paid = await Call<PayForOrderRequest, PayForOrderReply>("Order.PosOrderIntegrationService/PayForOrder",
            new() { PosIntegrationConfig = cloud.Config(), Menu = menu, Order = order, OrderId = created.OrderId, SessionId = "s-1", Payments = { new OrderPayment { PaymentIntegrationId = "card", PreTipTotal = 880 } } });

        // Two burgers at 5.00, each 1.00 off by D1, and 10% tax.
        Assert.Equal((880, 80, 1000), (created.Totals.Total, created.Totals.Tax, created.Totals.Subtotal));
        Assert.Equal(created.OrderId, paid.OrderId);
    }

    [Fact]
    public async Task Configuration_is_checked_and_webhooks_subscribed_then_unsubscribed()
    {
        // Every step builds a fresh config, and only the subscribe call turns webhooks on.
        var check = await Call<IntegrationRequest, CheckConfigurationReply>("PosMenuIntegrationService/CheckIntegrationConfiguration", new() { PosIntegrationConfig = cloud.Config() });
        await Call<IntegrationRequest, SubscribeToWebhooksReply>("PosMenuIntegrationService/SubscribeToWebhooks", new() { PosIntegrationConfig = cloud.Config(webhooks: true) });
        var subscribed = await Subscription();
        await Call<IntegrationRequest, UnsubscribeToWebhooksReply>("PosMenuIntegrationService/UnsubscribeToWebhooks", new() { PosIntegrationConfig = cloud.Config() });

        Assert.True(check.IsValid);
        // OK after subscribing and NotFound after unsubscribing show that the subscription was
        // created and then removed.
        Assert.Equal((HttpStatusCode.OK, HttpStatusCode.NotFound), (subscribed, await Subscription()));
    }

    /// <summary>Reads the order subscription of conn-1 from the stand-in, signed as the NCR clients sign.</summary>
    async Task<HttpStatusCode> Subscription()
    {
        // The path names the subscription for connector conn-1 in Development. Any other name
        // reads NotFound even while the subscription exists.
        var uri = new Uri($"{cloud.Cloud.Urls.First()}/order/v3/subscriptions/ncr_order_change_event_subscription_conn_1_Development_000");
        // GetAccessToken signs the method and URI with the shared key and the secret key. Its Date
        // must be sent in the date header alongside the token.
        var token = NCRBaseClient.GetAccessToken(uri, HttpMethod.Get, new NCRIntegrationConfiguration { Organization = "org-1", SharedKey = "shared-1", SecretKey = "secret-1" });
        var request = new HttpRequestMessage(HttpMethod.Get, uri) { Headers = { { "nep-organization", "org-1" }, { "nep-enterprise-unit", "eu-1" }, { "date", token.Date }, { "authorization", "AccessKey " + token.AccessToken } } };
        return (await cloud.Http.CreateClient().SendAsync(request)).StatusCode;
    }

    [Fact]
    public async Task An_NCR_error_on_cancel_is_an_internal_error()
    {
        var error = await Assert.ThrowsAsync<RpcException>(() => Call<RemoveOrderRequest, RemoveOrderReply>("Order.PosOrderIntegrationService/RemoveOrder",
            new() { PosIntegrationConfig = cloud.Config(), OrderId = "order-9" }));

        // The cloud host's error text reaches the caller as the gRPC status detail, with status
        // Internal.
        Assert.Equal((StatusCode.Internal, "Order order-9 not found"), (error.StatusCode, error.Status.Detail));
    }
}
