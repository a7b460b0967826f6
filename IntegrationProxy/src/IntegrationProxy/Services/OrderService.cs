/*
 * Serves kiosk order calls over gRPC by turning each kiosk request into SDK protobuf messages and
 * passing them, with the configuration read fresh on every call, to the order connector from the
 * factory. The connector's reply is then mapped back into the kiosk reply type. For validate,
 * close and card calls, the request event is queued before the connector runs and the reply event
 * after it. Messages with matching layouts are copied through As, and the other shapes go through
 * the hand-written mappers below. Exceptions from the connector are not caught here, so they end
 * the call and skip the reply event.
 */
using Google.Protobuf;
using Grpc.Core;
using IntegrationProxy.Core.Models;
using IntegrationProxy.Core.Services;
using IntegrationProxy.Proto.Kiosk;
using System.Linq;
using System.Threading.Tasks;
using Sdk = Pos.Sdk.Protos;

namespace IntegrationProxy.Services
{
    /// <summary>
    /// Kiosk order calls, handed to the order connector of the configured POS type with the stored
    /// configuration. Each request and reply is also reported as an Order event.
    /// </summary>
    public class OrderService : ProxyOrderService.ProxyOrderServiceBase
    {
        /// <summary>
        /// GetOrderProxyIntegration is called on every RPC instead of being held in a field.
        /// </summary>
        private readonly IntegrationFactory integrationFactory;
        /// <summary>
        /// Read() is called once per RPC, and its result goes straight to the connector.
        /// </summary>
        private readonly IConfigurationService configurationService;
        private readonly IGEMService gemService;

        public OrderService(IntegrationFactory integrationFactory, IConfigurationService configurationService, IGEMService gemService)
        {
            this.integrationFactory = integrationFactory;
            this.configurationService = configurationService;
            this.gemService = gemService;
        }

        public override async Task<ValidateOrderResponse> ValidateOrder(ValidateOrderRequest request, ServerCallContext context)
        {
            // An unset Order makes this throw before any event is queued.
            var sessionId = request.Order.SessionId;
            // The request event is awaited before the connector call, so it is queued even if that
            // call later fails.
            await Report(EventType.OrderValidateRequest, request, sessionId);
            // Discounts reach the connector twice: inside the PosOrder built by ToPosOrder and as
            // a separate sequence.
            var reply = await integrationFactory.GetOrderProxyIntegration().ValidateOrder(ToPosOrder(request.Order, request.Discounts), As<Sdk.OrderIdentity>(request.Order.OrderIdentity),
                configurationService.Read(), request.Discounts.Select(As<Sdk.OrderDiscount>), sessionId);
            await Report(EventType.OrderValidateResponse, reply, sessionId);

            // A reply without Totals falls back to an empty totals message, so every amount reads
            // 0 and Taxes and Fees stay empty.
            var totals = reply.Totals ?? new Sdk.OrderTotalValues();
            // Success is always true here, so a failure can only reach the kiosk as an exception.
            return new ValidateOrderResponse
            {
                Status = new ResponseStatus { Success = true },
                OrderDetails = new OrderDetails
                {
                    OrderId = reply.OrderId, Subtotal = totals.Subtotal, Tax = totals.Tax, Total = totals.Total, Tip = totals.Tip,
                    Discount = totals.Discounts, Rewards = totals.Rewards,
                    Taxes = { totals.Taxes.Select(As<OrderTaxLineItem>) }, Fees = { totals.Fees.Select(As<OrderFeeLineItem>) }
                },
                LineItems = { reply.LineItems.Select(As<OrderItemsLineItem>) }
            };
        }

        public override async Task<CloseOrderReply> CloseOrder(CloseOrderRequest request, ServerCallContext context)
        {
            var sessionId = request.Order.SessionId;
            await Report(EventType.OrderSubmitRequest, request, sessionId);
            // Without Details, the connector gets an empty order id and a tip of 0, while the tip
            // tender still comes from TipTender.
            var reply = await integrationFactory.GetOrderProxyIntegration().PayForOrder(request.Details?.OrderId ?? "", ToPosOrder(request.Order, request.Discounts),
                new Sdk.OrderTip { Amount = request.Details?.Tip ?? 0, Tender = request.TipTender }, As<Sdk.OrderIdentity>(request.Order.OrderIdentity),
                request.Payments.Select(ToPayment), configurationService.Read(), request.Discounts.Select(As<Sdk.OrderDiscount>), sessionId);
            await Report(EventType.OrderSubmitResponse, reply, sessionId);

            return new CloseOrderReply
            {
                IsSuccess = true, OrderId = reply.OrderId, Status = new ResponseStatus { Success = true }, Eta = As<OrderEta>(reply.Eta),
                PosOrderToken = reply.PosOrderToken, LineItems = { reply.LineItems.Select(As<OrderItemsLineItem>) }, FiscalCode = reply.FiscalCode
            };
        }

        public override async Task<UpdateOrderReply> UpdateOrder(UpdateOrderRequest request, ServerCallContext context)
        {
            // No events are reported for updates. The tip is empty, and ToPosOrder gets no
            // discounts, so the order's discount list is empty.
            var reply = await integrationFactory.GetOrderProxyIntegration().UpdateOrder(request.OrderId, ToPosOrder(request.Order), new Sdk.OrderTip(),
                As<Sdk.OrderIdentity>(request.Order.OrderIdentity), request.Payments.Select(ToPayment), configurationService.Read(), request.Order.SessionId);

            return new UpdateOrderReply { OrderId = reply.OrderId };
        }

        public override async Task<GetOpenOrdersReply> GetOpenOrders(GetOpenOrdersRequest request, ServerCallContext context)
        {
            // The whole SDK reply is copied field by field into the kiosk reply, and the session
            // id passed is empty.
            return As<GetOpenOrdersReply>(await integrationFactory.GetOrderProxyIntegration().GetOpenOrders(configurationService.Read(), ""));
        }

        public override async Task<ActivateCardResponse> ActivateCard(ActivateCardRequest request, ServerCallContext context)
        {
            // Card calls carry no session, so the events and the connector get an empty session
            // id.
            await Report(EventType.ActivateCardRequest, request, "");
            var reply = await integrationFactory.GetOrderProxyIntegration().ActivateCard(request.CardNumber, request.Items.Select(ToChoice),
                request.Payments.Select(ToPayment), configurationService.Read(), "");
            await Report(EventType.ActivateCardResponse, reply, "");

            // A null CardDetails on the reply stays null after As.
            return new ActivateCardResponse { TransctionId = reply.TransactionId, CardDetails = As<GetCardDetailsReply>(reply.CardDetails) };
        }

        public override async Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request, ServerCallContext context)
        {
            await Report(EventType.CardDetailsRequest, request, "");
            var reply = await integrationFactory.GetOrderProxyIntegration().GetCardDetails(As<Sdk.GetCardDetailsRequest>(request), configurationService.Read(), "");
            await Report(EventType.CardDetailsResponse, reply, "");

            return As<GetCardDetailsReply>(reply);
        }

        private Task Report(EventType type, object data, string sessionId)
        {
            // Every event from this service shares the Order category and Information severity,
            // and Data holds the message object itself.
            return gemService.EnqueueEventAsync(new EventData { Category = EventCategory.Order, Type = type, Severity = EventSeverity.Information, Data = data, SessionId = sessionId });
        }

        /// <summary>
        /// Copies a message into its twin on the other side (kiosk or SDK), which carries the same
        /// fields under the same numbers and types; null stays null.
        /// </summary>
        private static T As<T>(IMessage message) where T : IMessage<T>, new()
        {
            // For generated message classes, default is null, so callers get null back and not an
            // empty message.
            if (message == null)
            {
                return default!;
            }

            var twin = new T();
            // This is a serialize-then-parse round trip, costing one encode and one decode of the
            // whole message tree per call. It relies on both types using the same field numbers
            // and wire types.
            twin.MergeFrom(message.ToByteString());
            return twin;
        }

        /// <summary>
        /// The request's discounts travel on the order too, where connectors such as NCR read them.
        /// </summary>
        private static Sdk.PosOrder ToPosOrder(MenuOrder order, IEnumerable<OrderDiscount> discounts = null)
        {
            // A null discounts argument becomes an empty collection. Reward values that parse as
            // int are used as the redeemed amount and anything else gives 0, so "150" gives 150
            // while "1.50" or "" give 0. Combo component items go through the same ToChoice as
            // top-level items.
            return new Sdk.PosOrder
            {
                Items = { order.Items.Select(ToChoice) },
                Discounts = { discounts?.Select(As<Sdk.OrderDiscount>) ?? [] },
                ExternalOrderType = order.ExternalOrderTypeId,
                ExternalOrderTypeLabel = order.ExternalOrderTypeLabel,
                DefaultPaymentTender = order.DefaultPaymentTender,
                Rewards = { order.Rewards.Select(r => new Sdk.OrderReward { RewardId = r.ExternalId, Name = r.Name, RedeemedAmount = int.TryParse(r.Value, out var amount) ? amount : 0 }) },
                ComboSelections =
                {
                    order.Combos.Select(c => new Sdk.ComboSelection
                    {
                        ComboId = c.ComboId, Quantity = c.Quantity, PosData = c.PosData,
                        ComoboComponentSelection = { c.Components.Select(s => new Sdk.ComboComponentSelection { ComboComponentId = s.ComboComponentId, PosData = s.PosData, ItemSelection = ToChoice(s.ItemSelection) }) }
                    })
                }
            };
        }

        private static Sdk.ProductChoice ToChoice(OrderItem item)
        {
            // Modifiers map through ToOptionChoice, which recurses into nested choices. Item-level
            // discounts are copied with As.
            return new Sdk.ProductChoice
            {
                ItemId = item.MenuItemId, Quantity = item.Quantity, OptionChoices = { item.Modifiers.Select(ToOptionChoice) }, PosData = item.PosData,
                SpecialRequests = item.SpecialRequest, Discounts = { item.Discounts.Select(As<Sdk.OrderDiscount>) }, FinalPrice = item.FinalItemPrice, CategoryId = item.CategoryId
            };
        }

        private static Sdk.OptionChoice ToOptionChoice(ItemModifier modifier)
        {
            // Nested modifiers recurse to any depth. A missing ModifierCodeSelection leaves the
            // SDK field null. Behavior is cast by numeric value, so the two enums must number
            // their members the same way.
            return new Sdk.OptionChoice
            {
                ItemId = modifier.ModifierId, OptionGroupId = modifier.OptionGroupId, Quantity = modifier.Quantity,
                NestedChoices = { modifier.Modifiers.Select(ToOptionChoice) }, PosData = modifier.PosData,
                ModifierCodeSelection = modifier.ModifierCodeSelection == null ? null : new Sdk.OptionChoiceModifierCode
                {
                    ModifierCodeId = modifier.ModifierCodeSelection.ModifierCodeId,
                    ModifierCodePosData = modifier.ModifierCodeSelection.PosData,
                    Behavior = (Sdk.ModifierCodeBehavior)modifier.ModifierCodeSelection.ModifierCodeBehavior
                }
            };
        }

        private static Sdk.OrderPayment ToPayment(OrderPayment payment)
        {
            // A null TipAmount becomes 0, and a null TenderInfo stays null through As.
            return new Sdk.OrderPayment
            {
                PaymentIntegrationId = payment.PaymentIntegrationId, TotalPaid = payment.TotalPaid, TransactionId = payment.TransactionId,
                Tender = payment.TenderId, PaymentIntegrationLabel = payment.PaymentIntegrationLabel, TenderInfo = As<Sdk.TenderInfo>(payment.TenderInfo),
                PreTipTotal = payment.PreTipTotal, Tip = payment.TipAmount ?? 0, PaymentTransactionTime = payment.PaymentTransactionTime
            };
        }
    }
}
