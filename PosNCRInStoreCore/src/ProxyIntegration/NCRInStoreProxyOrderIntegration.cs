/*
 * Connects the order proxy to an NCR in-store POS. ValidateOrder maps the cart with status
 * ReadyForValidation and posts it through the order client. It then turns the returned taxes,
 * totals, fees and promotions into integer-cent totals. PayForOrder posts the same cart as
 * OrderPlaced with payments, under the check id that ValidateOrder returned. Both methods report
 * POS errors and unexpected exceptions to the event worker before raising SdkException, and they
 * let SdkException and OrderPosPassthroughException through unchanged. The other operations return
 * empty replies.
 */
using Google.Protobuf.Collections;
using Eldatec.Pos.Data.Exceptions;
using Newtonsoft.Json;
using Pos.Interface.GEM;
using Pos.NCR.InStore.Core.Clients;
using Pos.NCR.InStore.Core.Models;
using Pos.NCR.InStore.Core.Models.Mappers;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.ProxyIntegration;
using Pos.Sdk.Protos;
using PosProxy.Config.Protos;

namespace Pos.NCR.InStore.Core.ProxyIntegration
{
    public class NCRInStoreProxyOrderIntegration : IOrderProxyIntegration
    {
        /// <summary>
        /// Receives failure events, addressed by the configuration's company and location ids.
        /// </summary>
        private readonly IPosEventWorker posEventWorker;
        /// <summary>
        /// One order client per integration instance, shared by ValidateOrder and PayForOrder.
        /// </summary>
        private readonly NCRInStoreOrderClient client = new NCRInStoreOrderClient();
        /// <summary>
        /// Leads the description attached to failure events.
        /// </summary>
        private string Prefix = "NCR - ";

        public NCRInStoreProxyOrderIntegration(IPosEventWorker posEventWorker)
        {
            this.posEventWorker = posEventWorker;
        }

        /// <summary>
        /// Returns an empty reply without contacting the POS; the order id is produced by
        /// ValidateOrder instead.
        /// </summary>
        public Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId)
        {
            return Task.FromResult(new InitiateOrderReply());
        }

        public async Task<ValidateOrderReply> ValidateOrder(PosOrder order, OrderIdentity identity, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
        {
            // Converted before the try block, so an exception here is not reported to the event
            // worker.
            var configuration = config.PosConfig.ToObject<NCRInStoreIntegrationConfiguration>();

            // Declared outside the try so the generic catch can attach whatever response arrived;
            // it stays null if the failure happens before the POS call.
            NCRInStoreOrderRequest orderCalculate = null;
            try
            {
                // These ArgumentExceptions reach the generic catch, which sends a failure event
                // and rewraps them as SdkException. The item checks below throw SdkException
                // directly and send no event.
                if (string.IsNullOrEmpty(configuration.Organization)) throw new ArgumentException("NCR Organization is required");
                if (string.IsNullOrEmpty(configuration.EnterpriseUnit)) throw new ArgumentException("NCR EnterpriseUnit is required");
                if (string.IsNullOrEmpty(configuration.SharedKey)) throw new ArgumentException("NCR SharedKey is required");
                if (string.IsNullOrEmpty(configuration.SecretKey)) throw new ArgumentException("NCR SecretKey is required");
                if (string.IsNullOrEmpty(configuration.authenticationBaseUrl)) throw new ArgumentException("NCR Authentication Base Url is required");
                if (string.IsNullOrEmpty(configuration.handlerId)) throw new ArgumentException("NCR Handler Id is required");
                if (string.IsNullOrEmpty(configuration.orderBaseUrl)) throw new ArgumentException("NCR Order Base Url is required");
                if (string.IsNullOrEmpty(order.ExternalOrderType)) throw new ArgumentException("Order must have at least one Order Type");
                if (!order.Items.Any() && !order.ComboSelections.Any()) throw new SdkException("Order must have at least one item or combo selected");

                // An empty OrderLines result after mapping is reported as the selection being
                // missing from the menu.
                var orderToCalculate = NCROrderMapper.MapNCRCart(order, "ReadyForValidation", configuration.openDiscountID,identity, discounts);
                if (orderToCalculate.OrderLines.Count() == 0)
                    throw new SdkException("This menu does not include the item or combo you have selected.");
                orderCalculate = await client.PostOrderToPOS(configuration, orderToCalculate);

                // The event is sent here because the catch below rethrows the following
                // SdkException untouched, so it is reported once.
                if (!string.IsNullOrEmpty(orderCalculate.ErrorDescription))
                {
                    var orderResponseFailed = new PosEvents.OrderValidateFailed(
                        new Exception("Order Calculate failed : " + orderCalculate.ErrorDescription), order, orderCalculate, null, null);
                    await posEventWorker.Send(config.CompanyId, config.LocationId, orderResponseFailed);
                    throw new SdkException(orderCalculate.ErrorDescription);
                }

                // NCR amounts arrive as doubles in currency units and are converted to integer
                // cents further down. A missing collection counts as zero.
                double taxes = orderCalculate.Taxes?.Sum(t => t.amount) ?? 0;
                
                // Only totals of type Net count; the reply's Total is this value in cents.
                var totalNet = orderCalculate.Totals?.Where(t => t.Type == "Net").Sum(t => t.Value) ?? 0;
                
                // Evaluated lazily. Each fee becomes cents by truncation, so 1.239 gives 123.
                var serviceCharges = orderCalculate.fees?.Select(fee => new OrderFeeLineItem
                {
                    Label =  fee.type, 
                    Amount = (int)(Convert.ToDecimal(fee.amount) * 100m)
                });
                
                // Fallback discount in cents, used only when no requested discount matched a
                // promotion.
                var discountRecord = order.Discounts?.Sum(t => t.Flat) ?? 0;

                // Sums promotions whose SupportingData does not mention combo. Matched discount
                // amounts are later subtracted from this sum to give the rewards.
                var rewardSum = orderCalculate.Promotions?.Where(z => !z.SupportingData.Contains("combo")).Sum(t =>  t.Amount) ?? 0;
                
                // Include item-level discounts in the discount calculation
                var errorOfData = "Discount is invalid";

                // Collects item-level discounts with a non-blank DiscountId. A null Items list
                // yields none.
                var itemLevelDiscounts = order.Items?
                    .SelectMany(item => item.Discounts)?
                    .Where(d => !string.IsNullOrWhiteSpace(d.DiscountId)) ?? Enumerable.Empty<OrderDiscount>();

                // Union drops duplicates by OrderDiscount equality, so an identical discount on
                // both the order and an item counts once.
                var totalAppliedDiscounts = order.Discounts
                    .Where(d => !string.IsNullOrWhiteSpace(d.DiscountId))
                    .Union(itemLevelDiscounts)
                    .Sum(discount =>
                    {
                        var matched = orderCalculate?.Promotions?.FirstOrDefault(p => p.ReferenceId == discount.DiscountId);
                        if (matched != null)
                        {
                            // Truncated to cents, so 2.499 gives 249.
                            var appliedDiscountAmount = (int)(Convert.ToDecimal(matched.Amount) * 100m);
                            
                            // A flat discount must equal the POS amount exactly in cents: Flat 250
                            // against a promotion of 2.49 throws.
                            if (discount.ValueCase == OrderDiscount.ValueOneofCase.Flat && 
                                discount.Flat != appliedDiscountAmount)
                            {
                                throw new SdkException(errorOfData);
                            }

                            return appliedDiscountAmount;
                        }
                        
                        // An unmatched discount fails validation only when the POS returned no
                        // promotions at all; otherwise it adds zero.
                        if ((orderCalculate?.Promotions?.Count() ?? 0) == 0)
                            throw new SdkException(errorOfData);

                        return 0;
                    });

                // Example: matched promotions totalling 250 cents give 250. With no match, the
                // order's flat discounts are used.
                var discountsValue = totalAppliedDiscounts == 0 ? discountRecord : totalAppliedDiscounts;

                // Rounds half away from zero, unlike the truncating conversions. Example:
                // non-combo promotions of 2.50 and 1.00, with 250 cents matched, give 350 - 250 =
                // 100 cents of rewards.
                var reward = (int)Math.Round(Convert.ToDecimal(rewardSum) * 100m, MidpointRounding.AwayFromZero) - totalAppliedDiscounts;
                
                var serviceChargeAmount = serviceCharges?.Sum(t => t.Amount) ?? 0;
               
                // Takes net minus tax, adds back discounts and rewards, and removes service
                // charges. Example: net 20.00, tax 1.60, discounts 250, reward 100 and fees 300
                // give 1840 + 250 + 100 - 300 = 1890.
                var subtotal = (int)((Convert.ToDecimal(totalNet) - Convert.ToDecimal(taxes)) * 100m) + discountsValue + reward - serviceChargeAmount;

                // OrderId is the response's AlohaCheckId, or empty if none came back. LineItems
                // receives the contents of an empty field, so no line items are returned.
                return new ValidateOrderReply()
                {
                    OrderId = orderCalculate?.AdditionalReferenceIds?.AlohaCheckId ?? String.Empty,
                    Totals = new OrderTotalValues()
                    {
                        Tip = 0,
                        Tax = (int)(Convert.ToDecimal(taxes)*100m),
                        Total = (int)(Convert.ToDecimal(totalNet)*100m),
                        Subtotal = subtotal,
                        ServiceCharge = serviceChargeAmount,
                        Discounts = discountsValue,
                        Rewards = reward,
                    },
                    LineItems =
                    {
                        new RepeatedField<OrderItemsLineItem>()
                    }
                };
            }
            catch (SdkException)
            {
                // SdkExceptions raised above pass through unchanged, without a second failure
                // event.
                throw;
            }
            catch (OrderPosPassthroughException)
            {
                // Also rethrown as is, without a failure event or wrapping.
                throw;
            }
            catch (Exception e)
            {
                // Covers the configuration checks and client errors. The description ends with the
                // response status, which is empty when no response exists.
                var orderResponseFailed = new PosEvents.OrderValidateFailed(e, order, orderCalculate, sessionId,
                    Prefix + " Order Validate Response " + orderCalculate?.Status);
                await posEventWorker.Send(config.CompanyId, config.LocationId, orderResponseFailed);
                // Rewrapped as SdkException carrying the original message.
                throw new SdkException(e.Message);
            }
        }

        public async Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
        {
            // Checked before the try, so an empty id throws without a failure event.
            if (string.IsNullOrEmpty(orderId))
            {
                throw new SdkException("The OrderId is not valid. " + orderId);
            }

            NCRInStoreOrderRequest submitResponse = null;
            try
            {
                // Converted inside the try here, so a conversion failure is reported, unlike in
                // ValidateOrder.
                var configuration = config.PosConfig.ToObject<NCRInStoreIntegrationConfiguration>();

                // A missing tip is replaced by an empty OrderTip before payments are mapped with
                // the configured tender id.
                var ncrPayment = NCROrderMapper.OrderPayments(payments, tip ?? new OrderTip(), configuration.ExternalTenderID);

                var ncrOrder = NCROrderMapper.MapNCRCart(order, "OrderPlaced", configuration.openDiscountID, identity, discounts);
                // Writes orderId into AlohaCheckId, the field ValidateOrder read its OrderId from,
                // and into id.
                ncrOrder.AdditionalReferenceIds.AlohaCheckId = orderId;
                ncrOrder.id = orderId;
                ncrOrder.Payments = ncrPayment;

                submitResponse = await client.PostOrderToPOS(configuration, ncrOrder);

                // Reported here; the following SdkException then passes through the first catch
                // without a second event.
                if (!string.IsNullOrEmpty(submitResponse.ErrorDescription))
                {
                    var orderResponseFailed = new PosEvents.OrderCloseFailed(
                        new Exception("Pay for Order failed : " + submitResponse.ErrorDescription), order,
                        submitResponse, sessionId, Prefix + " Order Submit Response " + submitResponse?.Status);
                    await posEventWorker.Send(config.CompanyId, config.LocationId, orderResponseFailed);
                    throw new SdkException(submitResponse.ErrorDescription);
                }

                // Echoes the caller's orderId rather than an id from the response.
                return new PayForOrderReply()
                {
                    OrderId = orderId
                };
            }
            catch (SdkException)
            {
                throw;
            }
            catch (OrderPosPassthroughException)
            {
                throw;
            }
            catch (Exception e)
            {
                var orderResponseFailed = new PosEvents.OrderCloseFailed(e, order, submitResponse,
                    sessionId, Prefix + " Order Submit Response " + submitResponse?.Status);
                await posEventWorker.Send(config.CompanyId, config.LocationId, orderResponseFailed);

                // The message is JSON-serialized, so it arrives quoted and escaped, unlike
                // ValidateOrder's plain message.
                throw new SdkException(JsonConvert.SerializeObject(e.Message));
            }
        }

        /// <summary>
        /// Returns an empty reply without contacting the POS; the same holds for the card and
        /// open-order operations below.
        /// </summary>
        public Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration integrationConfig, string sessionId)
        {
            return Task.FromResult(new UpdateOrderReply());
        }

        public Task<ActivateCardReply> ActivateCard(string cardNumber, IEnumerable<ProductChoice> items, IEnumerable<OrderPayment> payments, ProxyConfiguration config, string sessionId)
        {
            return Task.FromResult(new ActivateCardReply());
        }

        public Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request, ProxyConfiguration config, string sessionId)
        {
            return Task.FromResult(new GetCardDetailsReply());
        }

        public Task<GetOpenOrdersReply> GetOpenOrders(ProxyConfiguration config, string sessionId)
        {
            return Task.FromResult(new GetOpenOrdersReply());
        }
    }
}
