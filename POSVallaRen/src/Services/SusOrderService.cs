/*
 * Runs the order flows against the POS by building a request message, sending it through the
 * transport service, and parsing the text reply with SusMessageParser into labelled elements,
 * which a switch on each label maps into typed elements. CreateOrder prices a cart and hands back
 * the whole raw priced reply, Base64 encoded, as the order id. PayForOrder decodes that id, parses
 * it again, and submits the order signed with the key from GetPublicKey. It then fetches the order
 * detail to get the POS ticket sequence. UpdateOrder either only checks the order in when no
 * payments are given, or fetches the order, submits an update carrying the payments and then
 * checks in. GetOpenOrders turns the POS open-order list into reply objects.
 */
using System.Text.Json;
using POS.VallaRen.Models;
using POS.VallaRen.Models.Mappers;
using Pos.VallaRen.Core.Models;
using Pos.Sdk.Exceptions;
using Pos.Sdk.Protos;

namespace POS.VallaRen.Services
{
    public class SusOrderService : ISusOrderService
    {
        private readonly ISusOrderTransportService susOrderTransportService;
        private readonly ISusOrderMetadataService susOrderMetadataService;
        /// <summary>
        /// Used only by UpdateOrder, to report check-in and update outcomes as events instead of,
        /// or alongside, throwing.
        /// </summary>
        private readonly Pos.Interface.GEM.IPosEventWorker posEventWorker;

        public SusOrderService(Pos.Interface.GEM.IPosEventWorker posEventWorker, ISusOrderTransportService susOrderTransportService, ISusOrderMetadataService susOrderMetadataService)
        {
            this.susOrderTransportService = susOrderTransportService;
            this.susOrderMetadataService = susOrderMetadataService;
            this.posEventWorker = posEventWorker;
        }

        /// <summary>
        /// Sends a get-status message with version "1.0" and the store id, parses the reply as
        /// "UpdateInfo" and returns the first value of its PUBKEY element. For example, a PUBKEY
        /// element with values [k, x] returns k.
        /// </summary>
        public async Task<string> GetPublicKey(VallaRenIntegrationConfiguration integrationConfig, string sessionId)
        {
            var getPublicKeyMessage = new POS.VallaRen.Models.VallaRenGetStatusMessage()
            {
                Header = new VallaRenHeaderElement()
                {
                    Version = "1.0",
                    UnitId = integrationConfig.StoreID,
                }
            }.GetMessage();
            // No order id is passed, so the transport logs this request with an empty order-id
            // segment.
            var publicKeyResponse = await this.susOrderTransportService.SendMessage(integrationConfig, getPublicKeyMessage, "Public Key", sessionId, null);
            var parser = new SusMessageParser();
            var updateInfoMessage = parser.Parse(publicKeyResponse, "UpdateInfo");
            var pubKeyElement = updateInfoMessage.elements.FirstOrDefault(x => x.label == "PUBKEY");

            // The element must carry exactly two values. A missing element is reported as "found 0
            // elements" through the ?? 0 fallback, and one with three values as "found 3
            // elements".
            if (pubKeyElement == null || pubKeyElement.values.Count != 2)
            {
                throw new SdkException($"No public key found in response (found {pubKeyElement?.values.Count ?? 0} elements)");
            }
            
            return pubKeyElement.values[0];
        }
        /// <summary>
        /// Prices the cart on the POS and returns totals, with the raw priced reply encoded as the
        /// order id that PayForOrder later needs.
        /// </summary>
        public async Task<ValidateOrderReply> CreateOrder(VallaRenIntegrationConfiguration integrationConfig, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo, string sessionId)
        {
            var messageParser = new SusMessageParser();

            // The mapped message carries a ticket GUID, which the next call uses as the order id
            // in the transport's log titles.
            var susPriceOrderMessage = VallaRenOrderMapper.MapPriceOrderCart(integrationConfig.StoreID, order, identity, susOrderMetadataService);
            var message = susPriceOrderMessage.GetMessage();
            var response = await this.susOrderTransportService.SendMessage(integrationConfig, message, "Order Validate", sessionId, susPriceOrderMessage.Order.TicketGUID);
            var parsedMessage = messageParser.Parse(response, "PricedOrder");

            Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedMessage));

            var orderResponse = new VallaRenOrderElement();
            var orderDigSignature = new VallaRenOrderDigSignatureElement();
            var orderItemList = new List<VallaRenOrderItemElement>();

            // Labels other than ORDER, DIGSIGNATURE and ITEM are ignored. If several ORDER
            // elements arrive the last one wins, and with none orderResponse stays a freshly
            // constructed element.
            foreach (var item in parsedMessage.elements)
            {

                switch (item.label)
                {
                    case "ORDER":
                        {
                            orderResponse = VallaRenOrderResponseMapper.ParseOrder(item.values);
                            break;
                        }
                    case "DIGSIGNATURE":
                        {
                            // The parsed signature is not stored here; PayForOrder reads it again
                            // from the priced reply carried inside the order id.
                            VallaRenOrderResponseMapper.ParseDigSignature(item.values);
                            break;
                        }
                    case "ITEM":
                        {
                            var orderItem = VallaRenOrderResponseMapper.ParseItem(item.values);
                            orderItemList.Add(orderItem);
                            break;
                        }
                }
            }

            // Tax is derived by CalculateTax from the six tax fields of the ORDER element.
            var taxAmount = VallaRenOrderMapper.CalculateTax(orderResponse.Tax1, orderResponse.Tax2, orderResponse.Tax3, orderResponse.Tax4, orderResponse.Tax5, orderResponse.Tax6);

            // One item whose Price text is exactly "-1" makes the whole call fail with
            // SdkException, before any totals are built.
            if (orderItemList.Any(x => x.Price == "-1"))
            {
                throw new SdkException("Invalid item");
            }

            // Subtotal sums each item's NPPrice text parsed as a whole number. For example, items
            // "250" and "175" give 425, and a tax of 34 then gives a Total of 459. Non-numeric
            // text throws FormatException, a null value throws ArgumentNullException, and a sum
            // beyond Int32 throws OverflowException. No items gives 0.
            var totalPrice = orderItemList.Sum(z => Int32.Parse(z.NPPrice));
            // The full reply, not just an id, is encoded, so the caller carries the priced order,
            // its items and its signature through to PayForOrder. Tip and service charge are
            // always reported as 0.
            var encoded = VallaRenOrderMapper.Base64Encode(response);

            return new ValidateOrderReply
            {
                OrderId = encoded,
                Totals = new OrderTotalValues
                {
                    Tip = 0,
                    Tax = taxAmount,
                    Subtotal = totalPrice,
                    Total = (totalPrice + taxAmount),
                    ServiceCharge = 0
                }
            };
        }

        /// <summary>
        /// Submits the order priced by CreateOrder. It makes four POS round trips in order: public
        /// key, add order, status check, then single order detail.
        /// </summary>
        public async Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, VallaRenIntegrationConfiguration integrationConfig, IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo, string sessionId)
        {
            // The key is fetched first because MapAddOrderCart needs it to build the submit
            // message.
            var pubKey = await this.GetPublicKey(integrationConfig, sessionId);

            var messageParser = new SusMessageParser();

            // orderId must be the encoded reply CreateOrder returned, since it is parsed as a
            // "PricedOrder" message rather than looked up on the POS.
            var orderIdDecoded = VallaRenOrderMapper.Base64Decode(orderId);

            var parsedMessage = messageParser.Parse(orderIdDecoded, "PricedOrder");
            var orderResponse = new VallaRenOrderElement();
            var orderDigSignature = new VallaRen.Models.VallaRenOrderDigSignatureElement();
            var orderItemList = new List<VallaRenOrderItemElement>();

            foreach (var item in parsedMessage.elements)
            {
                switch (item.label)
                {
                    case "ORDER":
                        {
                            orderResponse = VallaRenOrderResponseMapper.ParseOrder(item.values);
                            break;
                        }
                    case "DIGSIGNATURE":
                        {
                            // Unlike in CreateOrder, the signature is kept here and passed into
                            // the add-order message.
                            orderDigSignature = VallaRenOrderResponseMapper.ParseDigSignature(item.values);
                            break;
                        }
                    case "ITEM":
                        {
                            var orderItem = VallaRenOrderResponseMapper.ParseItem(item.values);
                            orderItemList.Add(orderItem);
                            break;
                        }
                }
            }

            var susAddOrderMessage = VallaRenOrderMapper.MapAddOrderCart(integrationConfig.StoreID, orderResponse, orderDigSignature, orderItemList, payments, identity, pubKey);

            // Only the first payment's integration id is checked. Null or empty payments fall to
            // the else branch, so the instructions get " - Paid" appended. For example, a first
            // payment with id "payment-integration-pay-counter" appends " - Not Paid".
            if (payments?.FirstOrDefault()?.PaymentIntegrationId == "payment-integration-pay-counter")
            {
                susAddOrderMessage.Order.Instructions += " - Not Paid";
            }
            else
            {
                susAddOrderMessage.Order.Instructions += " - Paid";
            }

            var message = susAddOrderMessage.GetMessage();

            // The ticket GUID from the priced reply serves as the log order id for the submit.
            var response = await this.susOrderTransportService.SendMessage(integrationConfig, message, "Order Submit", sessionId, orderResponse.TicketGUID);
            Console.WriteLine("Response: " + response);

            var parsedResponseMessage = messageParser.Parse(response, "Status");
            Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedResponseMessage));

            var orderStatus = new VallaRenOrderStatusElement();
            var orderErrorlst = new List<VallaRenOrderErrorElement>();

            // A STATUS element replaces any earlier one, while every ERROR element is kept so that
            // all their texts can be reported together.
            foreach (var item in parsedResponseMessage.elements)
            {
                switch (item.label)
                {
                    case "STATUS":
                        {
                            orderStatus = VallaRenOrderResponseMapper.ParseOrderStatus(item.values);
                            break;
                        }
                    case "ERROR":
                        {
                            var orderError = VallaRenOrderResponseMapper.ParseOrderError(item.values);
                            orderErrorlst.Add(orderError);
                            break;
                        }
                }
            }

            // A failed status throws a plain Exception whose message is the error texts joined by
            // newlines. The message is empty when the reply had no ERROR elements. The order
            // detail is then never requested.
            if (!orderStatus.IsSuccess())
            {
                throw new Exception(string.Join("\n", orderErrorlst.Select(x => x.ErrorText)));
            }

            // The detail request is keyed by the ticket GUID, while the log entry for it uses the
            // encoded orderId that was passed in.
            var orderDetailMessage = new VallaRen.Models.VallaRenGetSingleOrderDetail(integrationConfig.StoreID, orderResponse.TicketGUID).GetMessage();
            var orderDetailResponse = await this.susOrderTransportService.SendMessage(integrationConfig, orderDetailMessage, "Get Single Order Detail", sessionId, orderId);
            var parsedOrderDetail = messageParser.Parse(orderDetailResponse, "SingleOrderDetail");

            Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedOrderDetail));

            var openOrderElement = new VallaRenOpenOrderElement();

            // Only ORDERDETAIL elements count, and the last one wins. With none, the token comes
            // from a freshly constructed element.
            foreach (var item in parsedOrderDetail.elements)
            {
                switch (item.label)
                {
                    case "ORDERDETAIL":
                        {
                            openOrderElement = VallaRenOrderResponseMapper.ParseOpenOrder(item.values);
                            break;
                        }
                }
            }

            // The returned OrderId is the POS ticket GUID, not the encoded value the caller passed
            // in, and the ETA is the due time from the priced reply.
            return new PayForOrderReply
            {
                OrderId = orderResponse.TicketGUID,
                PosOrderToken = openOrderElement.SUSTicketSeq,
                Eta = new OrderEta
                {
                    EstimatedEta = orderResponse.DueTime,
                }
            };
        }

        /// <summary>
        /// Makes one request for the store's open orders and maps each ORDERDETAIL element to one
        /// OpenOrder, keeping the order of the reply.
        /// </summary>
        public async Task<GetOpenOrdersReply> GetOpenOrders(VallaRenIntegrationConfiguration integrationConfig, string sessionId)
        {
            var messageParser = new SusMessageParser();

            var getOpenOrderMessage = new VallaRen.Models.VallaRenGetOpenOrder(integrationConfig.StoreID).GetMessage();
            var response = await this.susOrderTransportService.SendMessage(integrationConfig, getOpenOrderMessage, "Open Orders", sessionId, null);
            var parsedResponseMessage = messageParser.Parse(response, "OpenOrdersList");

            Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedResponseMessage));

            var orderResponseLst = new List<VallaRenOpenOrderElement>();
            foreach (var item in parsedResponseMessage.elements)
            {
                switch (item.label)
                {
                    case "ORDERDETAIL":
                        {
                            orderResponseLst.Add(VallaRenOrderResponseMapper.ParseOpenOrder(item.values));
                            break;
                        }
                }
            }

            // The collection initializer adds the projected sequence to Orders while the reply is
            // built, so a GrandTotal that is not a whole number throws FormatException here.
            var result = new GetOpenOrdersReply
            {
                Orders = { orderResponseLst.Select(orderResponse => new OpenOrder
                {
                    OrderDetails = new OrderDetails
                    {
                        OrderId = orderResponse.TicketGUID,
                        Total = int.Parse(orderResponse.GrandTotal)
                    },
                    OrderIdentity = new OrderIdentity
                    {
                        Name = orderResponse.CustName,
                        Phone = orderResponse.CustPhone,
                        TableTent = orderResponse.TableId,
                        OrderDueTimeOffsetMinutes = orderResponse.LateEarlyMins, 
                        CardPaymentUsed = orderResponse.DelayedPmtFlag == "Y" || !string.IsNullOrEmpty(orderResponse.CardPmtInfo),
                    },
                }) }
            };

            return result;
        }

        /// <summary>
        /// Two paths: with no payments it only checks the order in and never throws on a failed
        /// status. With payments it fetches the order, submits an update and then checks in. Both
        /// paths return the orderId that was passed in.
        /// </summary>
        public async Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, VallaRenIntegrationConfiguration integrationConfig, string sessionId)
        {
            var messageParser = new SusMessageParser();

            // A null or empty payment list takes the check-in-only path.
            if (payments == null || payments.Count() == 0)
            {
                var message = VallaRenOrderMapper.MapOrderStatus(integrationConfig.StoreID, orderId).GetMessage();
                var response = await this.susOrderTransportService.SendMessage(integrationConfig, message, "Check In", sessionId, orderId);
                var parsedResponseMessage = messageParser.Parse(response, "Status");

                Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedResponseMessage));

                var orderStatus = new VallaRenOrderStatusElement();
                var orderErrorlst = new List<VallaRenOrderErrorElement>();

                foreach (var item in parsedResponseMessage.elements)
                {
                    switch (item.label)
                    {
                        case "STATUS":
                            {
                                orderStatus = VallaRenOrderResponseMapper.ParseOrderStatus(item.values);
                                break;
                            }
                        case "ERROR":
                            {
                                var orderError = VallaRenOrderResponseMapper.ParseOrderError(item.values);
                                orderErrorlst.Add(orderError);
                                break;
                            }
                    }
                }

                // A failed check-in is only reported as an error event carrying the joined error
                // texts, and the method still returns normally.
                if (!orderStatus.IsSuccess())
                {
                    await posEventWorker.Send("", "", new Pos.Interface.GEM.PosEvents.Generic("UpdateOrder", "CheckIn", string.Join("\n", orderErrorlst.Select(x => x.ErrorText)), "The 'Check in' request to SUS failed", "", Pos.Interface.GEM.EventLogLevel.Error));
                }
            }
            else
            {
                // The key is needed by MapUpdateOrder below, so it is fetched before the order
                // itself.
                var pubKey = await this.GetPublicKey(integrationConfig, sessionId);

                var message = VallaRenOrderMapper.MapOrderID(integrationConfig.StoreID, orderId).GetMessage();
                var response = await this.susOrderTransportService.SendMessage(integrationConfig, message, "Get Order", sessionId, orderId);

                // If the raw reply contains "Status" anywhere, it is parsed as a Status message,
                // so STATUS and ERROR elements from a refusal are picked up. Otherwise it is
                // parsed as an Order message.
                var parsedMessage = messageParser.Parse(response, response.Contains("Status") ? "Status" : "Order");

                Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedMessage));

                var orderResponse = new VallaRenOrderElement();
                var orderItemList = new List<VallaRenOrderItemElement>();
                var orderStatus = new VallaRenOrderStatusElement();
                var orderErrorlst = new List<VallaRenOrderErrorElement>();

                foreach (var item in parsedMessage.elements)
                {
                    switch (item.label)
                    {
                        case "ORDER":
                            {
                                orderResponse = VallaRenOrderResponseMapper.ParseOrder(item.values);
                                break;
                            }
                        case "ITEM":
                            {
                                var orderItem = VallaRenOrderResponseMapper.ParseItem(item.values);
                                orderItemList.Add(orderItem);
                                break;
                            }
                        case "STATUS":
                            {
                                orderStatus = VallaRenOrderResponseMapper.ParseOrderStatus(item.values);
                                break;
                            }
                        case "ERROR":
                            {
                                var orderError = VallaRenOrderResponseMapper.ParseOrderError(item.values);
                                orderErrorlst.Add(orderError);
                                break;
                            }
                    }
                }

                // This checks the code text directly rather than calling IsSuccess. A null code or
                // "0" lets the update go ahead, and any other code throws with the joined error
                // texts.
                if (orderStatus.StatusCode != null && orderStatus.StatusCode != "0")
                {
                    throw new Exception(string.Join("\n", orderErrorlst.Select(x => x.ErrorText)));
                }
                
                // The signature sent with the update uses fixed Checksum and Time text, and the
                // current UTC date in the eight-digit yyyyMMdd format.
                var orderDigSignature = new VallaRenOrderDigSignatureElement()
                {
                    Checksum = "52428",
                    Date = DateTime.UtcNow.ToString("yyyyMMdd"),
                    Time = "31",
                };

                // Combines the fetched order and items with the new payments, the identity and the
                // public key.
                var updateOrderMessage = VallaRenOrderMapper.MapUpdateOrder(integrationConfig.StoreID, orderResponse , orderDigSignature, orderItemList, payments, identity, pubKey).GetMessage();
                var updateOrderResponse = await this.susOrderTransportService.SendMessage(integrationConfig, updateOrderMessage, "Update Order", sessionId, orderId);
                var parsedUpdateOrderResponse = messageParser.Parse(updateOrderResponse, "Status");

                Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedUpdateOrderResponse));

                // Reset so that the status and errors from the Get Order reply cannot affect the
                // check below.
                orderStatus = new VallaRenOrderStatusElement();
                orderErrorlst = new List<VallaRenOrderErrorElement>();

                foreach (var item in parsedUpdateOrderResponse.elements)
                {
                    switch (item.label)
                    {
                        case "STATUS":
                            {
                                orderStatus = VallaRenOrderResponseMapper.ParseOrderStatus(item.values);
                                // The information event is sent as soon as a STATUS element is
                                // parsed, before IsSuccess is checked below.
                                await posEventWorker.Send("", "", new Pos.Interface.GEM.PosEvents.Generic("UpdateOrder", "CheckIn", new
                                {
                                    Order = orderId,
                                    OrderStatus = orderStatus.StatusCode
                                }, "The 'Pay and Check in' request to SUS succeeded", "", Pos.Interface.GEM.EventLogLevel.Information));
                                break;
                            }
                        case "ERROR":
                            {
                                var orderError = VallaRenOrderResponseMapper.ParseOrderError(item.values);
                                orderErrorlst.Add(orderError);
                                break;
                            }
                    }
                }

                // A failed update throws, and the check-in below is then never sent.
                if (!orderStatus.IsSuccess())
                {
                    throw new Exception(string.Join("\n", orderErrorlst.Select(x => x.ErrorText)));
                }

                // The same status message that the check-in-only path sends, now sent after a
                // successful update.
                var checkInMessage = VallaRenOrderMapper.MapOrderStatus(integrationConfig.StoreID, orderId).GetMessage();
                var checkInResponse = await this.susOrderTransportService.SendMessage(integrationConfig, checkInMessage, "Check In User", sessionId, orderId);
                var parsedCheckInResponse = messageParser.Parse(checkInResponse, "Status");

                Console.WriteLine("Parsed message: " + JsonSerializer.Serialize(parsedCheckInResponse));

                // If the reply parses to something non-null, a success event is sent before its
                // elements are read. ERROR elements then each send their own error event, and
                // nothing on this step throws.
                if (parsedCheckInResponse != null)
                {
                    await posEventWorker.Send("", "", new Pos.Interface.GEM.PosEvents.Generic("UpdateOrder", "CheckIn", new
                    {
                        Order = orderId,
                    }, "The 'Check in' request to SUS succeeded", "", Pos.Interface.GEM.EventLogLevel.Information));

                    foreach (var item in parsedCheckInResponse.elements)
                    {
                        switch (item.label)
                        {
                            case "STATUS":
                                {
                                    orderStatus = VallaRenOrderResponseMapper.ParseOrderStatus(item.values);
                                    // not checking the status message due to the fact that this is considered a secondary step
                                    break;
                                }
                            case "ERROR":
                                {
                                    var orderError = VallaRenOrderResponseMapper.ParseOrderError(item.values);
                                    await posEventWorker.Send("", "", new Pos.Interface.GEM.PosEvents.Generic("UpdateOrder", "CheckIn", orderError.ErrorText, "The 'Check in' request to SUS failed", "", Pos.Interface.GEM.EventLogLevel.Error));
                                    break;
                                }
                        }
                    }
                }
            }
            return new UpdateOrderReply()
            {
                OrderId = orderId
            };
        }
    }
}
