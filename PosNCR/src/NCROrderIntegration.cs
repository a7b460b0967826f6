/*
 * Connects the platform's order flow to NCR through the injected order client and reports progress
 * and failures as events through the event worker. ValidateOrder maps the order to an NCR cart,
 * sends it to the calculate call and turns the decimal amounts in the reply into integer cent
 * totals. PayForOrder sends the same cart with payments attached, but first reads the order back
 * and skips the send when NCR already has it in a placed state. UpdateOrder reuses ValidateOrder,
 * and RemoveOrder cancels by id. Coupons and payment intent status are refused with
 * NotSupportedException.
 */
using Eldatec.Platform.Core;
using Eldatec.Pos.Data.Exceptions;
using Microsoft.Extensions.Configuration;
using Pos.Interface.GEM;
using Pos.NCR.Models;
using Pos.NCR.Models.Mappers;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using Pos.SdkUtils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
namespace Pos.NCR
{
    /// <summary>
    /// Keeps no per-order state. Each method that calls NCR first points the shared client's API
    /// logging at the current session, so that call must come before the client call in any new
    /// method.
    /// </summary>
    public class NCROrderIntegration : IOrderPosIntegration
    {
        private readonly NCROrderClient client;
        private readonly IPosEventWorker posEventWorker;
        /// <summary>
        /// Prepended to every event summary written here.
        /// </summary>
        private string Prefix = "NCR - ";

        public NCROrderIntegration(NCROrderClient client, IPosEventWorker posEventWorker)
        {
            this.posEventWorker = posEventWorker;
            this.client = client;
        }

        /// <summary>
        /// Does not contact NCR; the order id comes later from the calculate reply in
        /// ValidateOrder.
        /// </summary>
        public Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId)
        {
            return Task.FromResult(new InitiateOrderReply());
        }

        public Task<CouponReply> ApplyCoupon(PosIntegrationConfig integrationConfig, string orderId, string couponCode, string sessionId, PosReadOnlyMenu menu, PosOrder order, IEnumerable<OrderDiscount> discounts)
            => throw new NotSupportedException("ApplyCoupon is not supported by this connector.");

        public Task<PaymentIntentStatusResponse> GetPaymentIntentStatus(PosIntegrationConfig integrationConfig, string trackingParam, OrderIdentity identity, string sessionId)
            => throw new NotSupportedException("GetPaymentIntentStatus is not supported by this connector.");

        public async Task<ValidateOrderReply> ValidateOrder(string orderId, PosOrder order, OrderTip tip
            , int? charityAmount, OrderIdentity identity, PosReadOnlyMenu menu, PosIntegrationConfig integrationConfig, IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo, string sessionId)
        {
            // Supplies the open discount id, the tender id and whatever the client needs for its
            // requests.
            NCRIntegrationConfiguration? NCRConfig = integrationConfig.ToObject<NCRIntegrationConfiguration>();

            client.SetExternalApiLogging(posEventWorker, integrationConfig.PosContext, sessionId);

            NCROrderRequest? orderCalculate = null;

            try
            {
                // These two ArgumentExceptions are not SdkExceptions, so they reach the general
                // catch below, which sends a failure event and rethrows them as SdkException.
                if (string.IsNullOrEmpty(order.ExternalOrderType))
                {
                    throw new ArgumentException("Order must have at least one Order Type");
                }

                if (string.IsNullOrEmpty(order.ExternalOrderChannel))
                {
                    throw new ArgumentException("Order must have at least one Order Channel");
                }

                // Thrown as SdkException, so the catch below passes it on unchanged and no failure
                // event is sent.
                if (!order.Items.Any() && !order.ComboSelections.Any())
                {
                    throw new SdkException("Order must have at least one item or combo selected");
                }

                EventLogForGEM("Order", "OrderValidateRequestReceived", new { Order = order, Customer = identity, Tip = tip, Discounts = discounts }
                                    , $"{Prefix}Order Validate Request Received from POS Service", sessionId, EventLogLevel.Information, integrationConfig);

                // The status string tells NCR this cart is only to be priced; PayForOrder maps the
                // same order with "OrderPlaced" instead.
                NCROrderRequest? cart = NCROrderMapper.MapNCRCart(order, menu, "ReadyForValidation", NCRConfig.openDiscountID, identity, discounts,NCRConfig);
                cart.ReferenceId = sessionId;
                EventLogForGEM("Order", "OrderValidateRequest", cart, $"{Prefix}Order Validate Request", sessionId, EventLogLevel.Information, integrationConfig);
                // validate whether orderlines count is 0 then throw exception for checking combo present or not
                if (cart.OrderLines.Count() == 0)
                {
                    throw new SdkException("This menu does not include the item or combo you have selected.");
                }
                orderCalculate = await client.SendOrderCalculate(NCRConfig, cart);

                // The failure event is sent here because the SdkException thrown next skips the
                // general catch, so only one event is sent for this case.
                if (!string.IsNullOrEmpty(orderCalculate.ErrorDescription))
                {
                    var closeErrorEvent = new PosEvents.OrderValidateFailed(new Exception("Order Calculate failed : " + orderCalculate.ErrorDescription), order, orderCalculate);
                    await posEventWorker.Send(integrationConfig.PosContext.CompanyId, integrationConfig.PosContext.LocationId, closeErrorEvent);
                    throw new SdkException(orderCalculate.ErrorDescription);
                }

                // Missing tax or total lists count as zero; sales uses only totals of type "Net".
                double taxes = orderCalculate.Taxes?.Sum(t => t.amount) ?? 0.0;
                double sales = orderCalculate.Totals?.Where(t => t.Type == "Net")?.Sum(t => t.Value) ?? 0;
                // Each fee becomes cents by truncation, e.g. 1.5 becomes 150. The query is lazy
                // and runs when the fees are summed for the subtotal.
                IEnumerable<OrderFeeLineItem> orderFees = orderCalculate?.fees
  ?.Select(fee => new OrderFeeLineItem
  {
      Label = fee.type,
      Amount = (int)((decimal)fee.amount * 100)
  });


                // Starts as the sum of the order-level flat discounts, already in cents.
                int discAmount = order.Discounts?.Sum(t => t.Flat)??0;
                // Promotions whose supporting data mentions "combo" are left out. The rest are
                // rounded to cents away from zero, e.g. 2.345 becomes 234.5 and then 235.
                double promotionAmount = orderCalculate?.Promotions?.Where(z =>!z.SupportingData.Contains("combo")).Sum(t => t.Amount) ?? 0;
                int rewards = (int)Math.Round((decimal)promotionAmount*100, MidpointRounding.AwayFromZero);
                int pointReward =0;
                string  ErrorData= "Discount is invalid";
                // Order-level and item-level discounts that carry an id are merged, with Union
                // dropping equal duplicates. Each one is priced by the NCR promotion with the same
                // reference id, and any id without a usable match throws.
                pointReward = order.Discounts.Where(d => !string.IsNullOrWhiteSpace(d.DiscountId))
                                        .Union(order.Items.SelectMany(item => item.Discounts).Where(d => !string.IsNullOrWhiteSpace(d.DiscountId)))
                                        .Sum(CalculatePointsReward);
                // When any discount matched a promotion, the matched cents replace the flat sum.
                // They are also taken out of rewards so they are not counted twice. Example:
                // promotions of 5.00 give 500 rewards; a discount matching a 3.00 promotion gives
                // discAmount 300 and rewards 200.
                discAmount = (pointReward == 0 ? discAmount : pointReward);
                rewards-=pointReward;

                EventLogForGEM("Order", "OrderValidateResponse", orderCalculate, $"{Prefix} Order Validate Response {orderCalculate.Status}", sessionId, EventLogLevel.Information, integrationConfig);

                int totalFees = orderFees?.Sum(t => t.Amount) ?? 0;
                // Subtotal in cents is net minus tax, plus discounts and rewards, minus fees; the
                // cast truncates the net minus tax part. Example: net 20.00, tax 1.60, discAmount
                // 300, rewards 200 and fees 150 give 1840 + 300 + 200 - 150 = 2190.
                int subtotalAfterDiscountCalculation = (int)((((decimal)sales * 100) - ((decimal)taxes * 100)))+discAmount+ rewards- totalFees;

                // The order id comes from NCR's calculate reply, not from the orderId argument.
                // Tax and Total are truncated to cents.
                return new ValidateOrderReply
                {
                    OrderId = orderCalculate.id,
                    Totals = new OrderTotalValues
                    {
                        Tip = tip?.Amount ?? 0,
                        Tax = (int)((decimal)taxes * 100),
                        Total = (int)((decimal)sales * 100),
                        Subtotal = subtotalAfterDiscountCalculation,
                        ServiceCharge = totalFees,
                        Discounts = discAmount,
                        Rewards = rewards
                    },
                };
                // Captures the calculate reply, the cart and the error text. A flat discount must
                // equal the matched promotion in cents exactly, while other value kinds accept the
                // promotion amount. A mismatch or no match is logged at error level with both the
                // cart and the reply, then thrown.
                int CalculatePointsReward(OrderDiscount discount)
                {
                    Promotion? promotion = orderCalculate?.Promotions?.FirstOrDefault(p => p.ReferenceId == discount.DiscountId);
                    if (promotion != null)
                    {
                        int discountAmount = (int)((decimal)promotion.Amount * 100);
                        if (discount.ValueCase == OrderDiscount.ValueOneofCase.Flat && discount.Flat!=discountAmount)
                        {
                            EventLogForGEM("Order", "OrderValidateResponse", new { ErrorData = ErrorData, FinalData = cart,ValidatedData= orderCalculate }, $"{Prefix} Order Validate Response Error", sessionId, EventLogLevel.Error, integrationConfig);
                            throw new SdkException(ErrorData);
                        }
                        return discountAmount;
                    }
                    else
                    {
                        EventLogForGEM("Order", "OrderValidateResponse", new { ErrorData = ErrorData, FinalData = cart, ValidatedData = orderCalculate }, $"{Prefix} Order Validate Response Error", sessionId, EventLogLevel.Error, integrationConfig);
                        throw new SdkException(ErrorData);
                    }
                }
            }
            catch (SdkException exception)
            {
                // Covers the calculate error and discount mismatches; each already produced its
                // own event or log entry.
                throw;
            }
            catch (OrderPosPassthroughException exception)
            {
                throw;
            }
            catch (Exception exception)
            {
                
                
                // The calculate reply is null here when the failure happened before the calculate
                // call, for example a missing order type. Only the message survives in the
                // SdkException.
                var closeErrorEvent = new PosEvents.OrderValidateFailed(exception, order, orderCalculate, sessionId, $"{Prefix} Order Validate Response {orderCalculate?.Status}");
                    await posEventWorker.Send(integrationConfig.PosContext.CompanyId, integrationConfig.PosContext.LocationId, closeErrorEvent);
                throw new SdkException(exception.Message);

            }
        }


        public async Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip, int? charityAmount,
          OrderTotalValues totals, OrderIdentity identity, PosReadOnlyMenu menu, IEnumerable<OrderPayment> payments,
          PosIntegrationConfig integrationConfig, IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo,
          string sessionId)
        {
            // Checked outside the try, so this error skips the failure event.
            if (string.IsNullOrEmpty(orderId))
                throw new SdkException($"The OrderId is not valid. {orderId}");

            NCROrderRequest? submitResponse = null;
            try
            {
                EventLogForGEM("Order", "OrderSubmitRequestReceived",
                    new { Order = order, tip = tip, Customer = identity, PaymentDetails = payments, Discounts = discounts },
                    $"{Prefix} Order Submit Request Received from POS Service", sessionId, EventLogLevel.Information, integrationConfig);

                NCRIntegrationConfiguration? NCRConfig = integrationConfig.ToObject<NCRIntegrationConfiguration>();

                client.SetExternalApiLogging(posEventWorker, integrationConfig.PosContext, sessionId);

                // A missing tip is replaced by an empty OrderTip before the payments are mapped
                // with the configured external tender id.
                NCRPayment[] _payments = NCROrderMapper.OrderPayments(payments, tip??new OrderTip(), NCRConfig.ExternalTenderID);
                NCROrderRequest? cart = NCROrderMapper.MapNCRCart(order, menu, "OrderPlaced", NCRConfig.openDiscountID, identity, discounts,NCRConfig);
                cart.ReferenceId = sessionId;
                // Targets the NCR order that ValidateOrder's reply identified, so the placement
                // updates that order.
                cart.id = orderId;
                cart.Payments = _payments;
                try
                {
                    // Makes a repeated payment call harmless: if NCR already shows the order in
                    // any placed or later state, ignoring case, the cart is not sent again. A
                    // missing order or status does not match.
                    var currentOrder = await client.GetOrder(NCRConfig, orderId);
                    if (ORDER_PLACED_STATES.Contains(currentOrder?.Status, StringComparer.OrdinalIgnoreCase))
                    {
                        EventLogForGEM("Order", "OrderSubmitResponse", currentOrder, $"{Prefix} Order Submit Response {currentOrder?.Status} (already placed, resubmit skipped)",
                            sessionId, EventLogLevel.Information, integrationConfig);
                        return new PayForOrderReply { OrderId = orderId };
                    }
                }
                catch (Exception)
                {
                }
                EventLogForGEM("Order", "OrderSubmitRequest", cart, $"{Prefix} Order Submit Request", sessionId, EventLogLevel.Information, integrationConfig);
                submitResponse = await client.OrderSubmit(NCRConfig, cart);

                // The failure event is sent here because the passthrough exception thrown next is
                // rethrown unchanged by its catch below.
                if (!string.IsNullOrEmpty(submitResponse.ErrorDescription))
                {
                    var closeErrorEvent = new PosEvents.OrderCloseFailed(new Exception("Pay for Order failed : " + submitResponse.ErrorDescription), order, submitResponse, sessionId, $"{Prefix} Order Submit Response {submitResponse?.Status}");
                    await posEventWorker.Send(integrationConfig.PosContext.CompanyId, integrationConfig.PosContext.LocationId, closeErrorEvent);
                    throw new OrderPosPassthroughException(submitResponse.ErrorDescription);
                }
                EventLogForGEM("Order", "OrderSubmitResponse", submitResponse, $"{Prefix} Order Submit Response {submitResponse.Status}", sessionId, EventLogLevel.Information, integrationConfig);
                return new PayForOrderReply() { OrderId = orderId };
            }
            catch (SdkException)
            {
                // These four exception types pass through unchanged and without a failure event.
                // Any other error is reported as OrderCloseFailed and wrapped as
                // OrderPosPassthroughException.
                throw;
            }
            catch (PosTransientHttpException)
            {
                throw;
            }
            catch (ConnectorTimeoutException)
            {
                throw;
            }
            catch (OrderPosPassthroughException)
            {
                throw;
            }
            catch (Exception exception)
            {
                var closeErrorEvent = new PosEvents.OrderCloseFailed(exception, order, submitResponse, sessionId, $"{Prefix} Order Submit Response {submitResponse?.Status}");
               await posEventWorker.Send(integrationConfig.PosContext.CompanyId, integrationConfig.PosContext.LocationId, closeErrorEvent);
                throw new OrderPosPassthroughException(exception.Message);
            }
        }

        public async Task<RemoveOrderReply> RemoveOrder(string orderId, PosIntegrationConfig integrationConfig, string sessionId)
        {
            // The config is read and logging is set before the id check, but an empty id never
            // reaches the client.
            NCRIntegrationConfiguration? NCRConfig = integrationConfig.ToObject<NCRIntegrationConfiguration>();
            client.SetExternalApiLogging(posEventWorker, integrationConfig.PosContext, sessionId);
            if (!string.IsNullOrEmpty(orderId))
            {
                // An error description in the cancel reply becomes an SdkException; no event is
                // sent on this path.
                var data = await client.OrderCanceled(NCRConfig, orderId);
                if (!string.IsNullOrEmpty(data.ErrorDescription))
                {
                    throw new SdkException(data.ErrorDescription);
                }
                return new RemoveOrderReply() { IsSuccess = true };
            }
            throw new SdkException($"The OrderId is not valid. {orderId}");
        }

        public async Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip,
            OrderIdentity identity, PosReadOnlyMenu menu, PosIntegrationConfig integrationConfig, string sessionId)
        {
            // Runs a full validation with no discounts or loyalty info and an empty session id
            // instead of the caller's, then keeps only the totals and returns the caller's order
            // id.
            var data = await ValidateOrder(orderId, order, tip, null, identity, menu, integrationConfig, Enumerable.Empty<OrderDiscount>(), null, string.Empty);
            return new UpdateOrderReply()
            {
                OrderId = orderId,
                Totals = data.Totals
            };
        }

        /// <summary>
        /// NCR statuses counted as already submitted by PayForOrder's resubmit check.
        /// </summary>
        private static readonly string[] ORDER_PLACED_STATES = {
            "OrderPlaced", "ReceivedForFulfillment", "InFulfillment", "ReadyForPickup",
            "InTransit", "Finished", "OrderUpdated"
        };


        /// <summary>
        /// Adds the device id and name to a generic event. As async void it returns to the caller
        /// at the first pending await, so the send may finish after the caller has moved on, and
        /// its result is never seen.
        /// </summary>
        private async void EventLogForGEM(string category, string type, object Data,
                 string summary, string sessionId, Pos.Interface.GEM.EventLogLevel severity, PosIntegrationConfig integrationConfig)
        {
            var gemEvent = new Pos.Interface.GEM.PosEvents.Generic(category, type, Data, summary, sessionId, severity) { Device = integrationConfig.PosContext.DeviceId, DeviceName = integrationConfig.PosContext.DeviceName };
            try
            {
                await posEventWorker.Send(integrationConfig.PosContext.CompanyId, integrationConfig.PosContext.LocationId, gemEvent);
            }
            catch (Exception)
            {
                // Event logging is best effort and must not affect the caller.
            }
        }
    }
}
