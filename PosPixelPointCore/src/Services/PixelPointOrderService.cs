/*
 * Turns a POS order into a PixelPoint XML transaction, posts it to the PixelPoint POS endpoint,
 * and maps the XML reply back into order replies. CreateOrder validates an unpaid order with
 * request type 3, and PayForOrder submits it with request type 11 along with its payments. Both
 * build the payload through PrepareTransactionDetails, strip elements whose value is "0", and post
 * the XML. They log the request, the response and a per-call timing dictionary through the event
 * worker, throw when the reply's ErrorNum is -1, and then load the store tax setup with a database
 * query through GetTaxDetails. A single item counter is passed by ref through the mapping helpers,
 * so every item, modifier and combo part gets its own sequential ItemId. Child rows point at their
 * parent through ParentId.
 */
using Google.Protobuf.Collections;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using Pos.Common.Services;
using Pos.Interface;
using Pos.Interface.GEM;
using Pos.PixelPoint.Core.Clients;
using Pos.PixelPoint.Core.Models;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Pos.PixelPoint.Core.Services
{

    /// <summary>
    /// Key features:

    /// CreateOrder:
    /// Takes an unpaid bill.
    /// Returns a validated order( Names, Totals, Line Items, Discounts ).
    /// Implements CreateOrder ONLY to fulfill workflow requirements.

    /// PayForOrder:
    /// Takes an unpaid bill.
    /// Takes Payments
    /// Returns a validated order( Names, Totals, Line Items, Discounts ).
    /// Implements PayForOrder to submit a paid order.

    /// GemEvents:
    /// A Middleware to Publish events

    /// </summary>

    public class PixelPointOrderService : IPixelPointOrderService
    {
        /// <summary>
        /// Receives every request, response and timeline event sent by both public methods; no
        /// state is shared between calls apart from these injected services.
        /// </summary>
        readonly IPosEventWorker _posEventWorker;
        readonly IHttpClientFactory _httpClientFactory;
        readonly IConfiguration _appConfiguration;
        /// <summary>
        /// Set once in the constructor and prepended to every event label so the events can be told
        /// apart by source.
        /// </summary>
        readonly string Prefix;

        public PixelPointOrderService(
         IPosEventWorker posEventWorker, IHttpClientFactory httpClientFactory, IConfiguration appConfiguration
         )
        {
            _posEventWorker = posEventWorker;
            _httpClientFactory = httpClientFactory;
            _appConfiguration = appConfiguration;
            Prefix = "PixelPoint";
        }

        /// <summary>
        /// Uses Dictionary.Add, so the same label twice in one timeline would throw; each method
        /// uses a distinct label at each step. Times are local clock values with milliseconds.
        /// </summary>
        private static void LogTime(Dictionary<string, string> executionTimeline, string label)
        {
            // Log the context switch to the timeline
            executionTimeline.Add(label, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
        }

        /// <summary>
        /// Implements CreateOrder to :
        /// 1. Build up the order payload to request and processing the validate order API.
        /// 2. Map ammounts Totals Line Items Discounts.
        /// 3. Return a validated order based on the pixelpoint validate order API response..
        /// </summary>
        public async Task<ValidateOrderReply> CreateOrder(
            PixelPointIntegrationConfiguration integrationConfig, PosOrder order,
            OrderTip tip, OrderIdentity identity, IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo,
            string sessionId )
        {
            // Initialize a dictionary to hold the execution timeline
            var executionTimeline = new Dictionary<string, string>();

            // A new timeline per call keeps concurrent calls from mixing their timings.
            LogTime(executionTimeline, "CreateOrder Start");

            // Plain HTTP to the configured IP and port; PayForOrder posts to the same endpoint,
            // and only the RequestType in the body tells the two requests apart.
            var validateUri = new Uri($"http://{integrationConfig.Ip}:{integrationConfig.Port}/api/RequestToPos");

            // Request type 3 with an empty order id: PrepareTransactionDetails then generates a
            // random ReferenceId with Status 0, and null payments means no payment rows are added.
            LogTime(executionTimeline, "Prepare Transaction Details Start");

            // Serialize Request object to XML string
            var xml = PixelPointHelper.SerializeToXml(new Request
            {
                RequestType = 3,
                Transaction = PrepareTransactionDetails(string.Empty, order, tip, identity, null, discounts, loyaltyInfo, sessionId),
            });

            LogTime(executionTimeline, "Prepare Transaction Details End");
            LogTime(executionTimeline, "Elements To Remove Start");

            // Remove elements with zero values
            var doc = XDocument.Parse(xml);
            // Elements whose text is exactly "0" are dropped from every item. For example, a
            // discount row built with CostEach 0 and no ProdNum leaves only its CouponNum after
            // this pass, and an unused ComboItemId of 0 disappears from a modifier.
            foreach (var elementName in new[] { "ProdNum", "CouponNum", "ComboItemId", "AnswerId", "AnswerPrice", "ItemId", "ParentId", "Quantity", "CostEach" })
            {
                doc.Descendants(elementName).Where(e => e.Value == "0").Remove();
            }

            // Convert the XDocument back to a string
            var updatedXml = doc.ToString();

            LogTime(executionTimeline, "Elements To Remove End");

            // The logged request is the stripped XML, which is exactly what gets posted.
            await this._posEventWorker.Send("", "", new PosEvents.ApiRequest("Order Validate", validateUri.ToString(), updatedXml, sessionId, Prefix + " - Order Validate Request"));

            LogTime(executionTimeline, "RequestToPos Start");

            var baseClient = new PixelPointBaseClient(_httpClientFactory);
            // The trailing flag is true for this XML body and false for the JSON database query in
            // GetTaxDetails.
            var response = await baseClient._sendRequest<PixelPointApiResponse>(validateUri, HttpMethod.Post, updatedXml, true);

            LogTime(executionTimeline, "RequestToPos End");
            LogTime(executionTimeline, "Deserialize From Xml Start");

            // Deserialize response to OrderResponse object
            var result = PixelPointHelper.DeserializeFromXmlString<PixelPointOrderResponse>(Convert.ToString(response.Data));

            LogTime(executionTimeline, "Deserialize From Xml End");

            // Only ErrorNum -1 counts as failure. In that case the failing response and a timeline
            // ending at "CreateOrder End" are logged, and then the exception message carried in
            // the reply is thrown. Any other ErrorNum takes the success path.
            if (result.ErrorNum == -1)
            {
                await this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Validate", validateUri.ToString(), response, sessionId, Prefix + " - Order Validate Response Fail"));

                LogTime(executionTimeline, "CreateOrder End");

                await this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Validate Execution", validateUri.ToString(), executionTimeline, sessionId, Prefix + " - Order Validate Execution Timeline Fail"));

                throw new Exception(result.Exception.Message);
            }

            await this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Validate", validateUri.ToString(), response, sessionId, Prefix + " - Order Validate Response Success"));

            LogTime(executionTimeline, "Order Discount Start");

            // Discount is the sum of absolute CostEach over rows priced at or below zero. For
            // example, rows of -2.50, -1.00 and 0 give 3.50; zero-priced rows add nothing.
            var orderDiscount = result.Transaction.Items.Item.Where(t => t.CostEach <= 0).Sum(t => Math.Abs(t.CostEach));

            LogTime(executionTimeline, "Order Discount End");
            LogTime(executionTimeline, "Get Tax Details Start");

            // Taxes are loaded only after a successful validation. A failed lookup yields an empty
            // list rather than an exception.
            var taxes = await GetTaxDetails(integrationConfig);

            LogTime(executionTimeline, "Get Tax Details End");
            LogTime(executionTimeline, "Calculate Totals Start");

            // Scale up the monetary totals
            var tipAmount = (int)((decimal)result.Transaction.TotalTip * 100); 
            // Each amount is converted to decimal before scaling so binary float error does not
            // cut a cent. A double 0.29 times 100 is 28.999…, which truncates to 28, while
            // (decimal)0.29 * 100 gives 29. The final cast truncates toward zero, so Tax1 1.234
            // plus Tax2 0.5 gives 173.4, which becomes 173.
            var taxAmount = (int)((decimal)result.Transaction.Tax1 * 100 + (decimal)result.Transaction.Tax2 * 100 + (decimal)result.Transaction.Tax3 * 100 + (decimal)result.Transaction.Tax4 * 100 + (decimal)result.Transaction.Tax5 * 100); 
            // Subtotal adds back the discount, with each part truncated separately. For example,
            // NetTotal 8.00 and a discount of 2.50 give 800 + 250 = 1050.
            var subtotalAmount = (int)((decimal)result.Transaction.NetTotal * 100) + (int)((decimal)orderDiscount * 100); // Calulated from NetTotal + Discount applied
            var totalAmount = (int)((decimal)result.Transaction.FinalTotal * 100); 
            var discountsAmount = (int)((decimal)orderDiscount * 100); 

            LogTime(executionTimeline, "Calculate Totals End");
            LogTime(executionTimeline, "Map Taxes Start");

            // MapTaxes copes with an empty tax list and falls back to the labels Tax1 through
            // Tax5.
            var taxDetails = MapTaxes(result.Transaction, taxes);

            LogTime(executionTimeline, "Map Taxes End");
            LogTime(executionTimeline, "Map LineItems Start");

            // MapLineItemTaxes calls First() on the tax list, so line items are mapped only when
            // at least one system info row came back.
            var lineItemsResult = taxes.Count > 0 ? MapLineItems(result.Transaction, taxes) : new List<OrderItemsLineItem>();

            LogTime(executionTimeline, "Map LineItems End");
            LogTime(executionTimeline, "Build ValidateOrderReply Start");

            // The validate reply is keyed by the transaction's ReferenceId, whereas PayForOrder
            // returns the TransNumber.
            var validationResult = new ValidateOrderReply
            {
                OrderId = (result.Transaction.ReferenceId).ToString(),
                Totals = new OrderTotalValues
                {
                    Tip = tipAmount,
                    Tax = taxAmount,
                    Subtotal = subtotalAmount,
                    Total = totalAmount,
                    Taxes = { taxDetails },
                    Discounts = discountsAmount
                },
                LineItems = { lineItemsResult },
            };

            LogTime(executionTimeline, "Build ValidateOrderReply End");

            LogTime(executionTimeline, "CreateOrder End");

            // The success timeline is sent only after the reply object is fully built, so a
            // mapping exception leaves no success timeline.
            await this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Validate Execution", validateUri.ToString(), executionTimeline, sessionId, Prefix + " - Order Validate Execution Timeline Success"));

            return validationResult;
        }

        /// <summary>
        /// Using pixelpoint system info API , showing the detail of store 
        /// </summary>
        private async Task<List<PixelPointSystemInfo>> GetTaxDetails(PixelPointIntegrationConfiguration integrationConfig)
        {
            // Same host as the order calls but the RequestToDb endpoint. The body is JSON carrying
            // a connection string from app configuration and the Sysinfo query.
            var endpoint = new Uri($"http://{integrationConfig.Ip}:{integrationConfig.Port}/api/RequestToDb");
            var query = $"SELECT * FROM dba.Sysinfo";

            var request = new PixelPointDBRequest
            {
                ConnectionString = PixelPointDbConnection.FromConfiguration(_appConfiguration),
                Query = query
            };

            // Any failure here, whether network, HTTP or JSON, is written to the console and
            // swallowed, and the method then returns an empty list. Callers treat that empty list
            // as the signal to skip line item mapping.
            try
            {
                var baseClient = new PixelPointBaseClient(_httpClientFactory);
                var response = await baseClient._sendRequest<PixelPointApiResponse>(endpoint, HttpMethod.Post, JsonConvert.SerializeObject(request), false);

                // Only the first returned row is used by the tax mappers.
                return JsonConvert.DeserializeObject<List<PixelPointSystemInfo>>(Convert.ToString(response.Data));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Error processing DB System Info: " + ex.Message);
            }

            return new List<PixelPointSystemInfo>();
        }

        /// <summary>
        /// Mapping PixelPoint lineitems to NCR Order Line Items
        /// </summary>
        private List<OrderItemsLineItem> MapLineItems(OrderTransaction transaction, List<PixelPointSystemInfo> taxes)
        {
            // Only rows priced above zero become line items, so discount coupons and zero-priced
            // modifiers are left out. LineItemId and ItemId both come from ProdCode, so two rows
            // of the same product share an id.
            var linItems = new List<OrderItemsLineItem>();

            // Iterating through the relevant line items
            foreach (OrderItem item in transaction.Items.Item.Where(t => t.CostEach > 0))
            {
                var lineItems = new OrderItemsLineItem
                {
                    LineItemId = item.ProdCode.ToString(),
                    ItemId = item.ProdCode.ToString(),
                    ItemName = item.Descript.ToString(),
                    Taxes = { MapLineItemTaxes(item, taxes) }
                };

                linItems.Add(lineItems);
            }

            return linItems;
        }

        /// <summary>
        /// Mapping PixelPoint Taxes to NCR Taxes
        /// </summary>
        private List<OrderTaxLineItem> MapLineItemTaxes(OrderItem item, List<PixelPointSystemInfo> taxes)
        {
            // The five tax slots line up by index across the apply flags, the fixed amounts, the
            // rates and the descriptions; a flag value of 1 turns a slot on.
            var taxApplicationFlags = new[] { item.ApplyTax1, item.ApplyTax2, item.ApplyTax3, item.ApplyTax4, item.ApplyTax5 };
            // First() needs a non-empty list, which both callers guarantee by checking
            // taxes.Count.
            var systemInfo = taxes.First();
            var taxAmounts = new[] {  systemInfo.TaxData1 ?? 0 , systemInfo.TaxData2 ?? 0 , systemInfo.TaxData3 ?? 0 , systemInfo.TaxData4 ?? 0 , systemInfo.TaxData5 ?? 0 };
            // A fixed TaxData amount wins over the rate and is not multiplied by quantity. For
            // example, CostEach 4.00 and Quantity 2 give a totalCost of 8.00. With TaxData1 = 0
            // and TaxRate1 = 8.25, the amount is 8 * 8.25 / 100 = 0.66, which gives Amount 66 and
            // Total 800 in cents, rounded away from zero.
            var taxRates = new[] {  systemInfo.TaxRate1 ?? 0 , systemInfo.TaxRate2 ?? 0 , systemInfo.TaxRate3 ?? 0 , systemInfo.TaxRate4 ?? 0 , systemInfo.TaxRate5 ?? 0 };
            // A null or whitespace description falls back to "Tax" plus the one-based slot number.
            // Slots that are off, or whose amount works out to zero, are dropped, and TaxId is the
            // one-based slot number.
            var taxDescriptions = new[] { systemInfo.TaxDes1, systemInfo.TaxDes2, systemInfo.TaxDes3, systemInfo.TaxDes4, systemInfo.TaxDes5 };
            // Calculate the line item amount
            double totalCost = item.CostEach * item.Quantity;

            // By default NCR does not handle line item level taxes as they expect a flat tax on an order
            // So we will be creating a tax line item for each tax amount and calculating the total based on the tax rate
            var lineItemTaxes = taxApplicationFlags
                .Select((applyTax, index) => new
                {
                    Index = index,
                    ApplyTax = applyTax,
                    Amount = applyTax == 1
                             ? (taxAmounts[index] > 0 ? taxAmounts[index] : totalCost * taxRates[index] / 100)
                             : 0, // Use the fixed tax amount if set, otherwise calculate from the tax rate
                    Label = !string.IsNullOrWhiteSpace(taxDescriptions[index]) ? taxDescriptions[index] : $"Tax{index + 1}",
                    Total = (int)Math.Round(totalCost * 100, MidpointRounding.AwayFromZero) // Scale up the tax total
                })
                .Where(t => t.ApplyTax == 1 && t.Amount != 0)
                .Select(t => new OrderTaxLineItem
                {
                    TaxId = $"{t.Index + 1}",
                    Amount = (int)Math.Round(t.Amount * 100, MidpointRounding.AwayFromZero), // Scale up the tax amount
                    Label = t.Label,
                    Total = t.Total
                })
                .ToList();

            // An empty result is possible when no slot applies to the item.
            return lineItemTaxes;
        }

        /// <summary>
        /// Mapping PixelPoint Taxes to NCR Totals Taxes
        /// </summary>
        private List<OrderTaxLineItem> MapTaxes(OrderTransaction transaction, List<PixelPointSystemInfo> taxes)
        {
            // Order-level taxes come from the reply's Tax1 to Tax5 and their taxable bases, and
            // only slots with a positive tax are kept. For example, Tax2 0.125 scales to 12.5,
            // which rounds away from zero to 13.
            var taxValues = new[] { transaction.Tax1, transaction.Tax2, transaction.Tax3, transaction.Tax4, transaction.Tax5 };
            var taxableValues = new[] { transaction.Taxable1, transaction.Taxable2, transaction.Taxable3, transaction.Taxable4, transaction.Taxable5 };
            // FirstOrDefault with ?. lets an empty tax list yield null descriptions. Only a null
            // description falls back to TaxN; an empty string is kept as the label.
            var taxDescriptions = new[] { taxes.FirstOrDefault()?.TaxDes1, taxes.FirstOrDefault()?.TaxDes2, taxes.FirstOrDefault()?.TaxDes3, taxes.FirstOrDefault()?.TaxDes4, taxes.FirstOrDefault()?.TaxDes5 };

            var taxLineItems = taxValues
                .Select((taxValue, index) => new
                {
                    index,
                    taxable = taxableValues[index],
                    taxValue,
                    Label = taxDescriptions[index] ?? $"Tax{index + 1}"
                })
                .Where(t => t.taxValue > 0)
                .Select(t => new OrderTaxLineItem
                {
                    TaxId = $"{t.index + 1}",
                    Amount = (int)Math.Round(t.taxValue * 100, MidpointRounding.AwayFromZero), // Scale up the tax value
                    Label = t.Label,
                    Total = (int)Math.Round(t.taxable * 100, MidpointRounding.AwayFromZero) // Scale up the item total
                })
                .ToList();

            return taxLineItems;
        }

        /// <summary>
        /// Prepare Order Payload
        /// </summary>
        private Transaction PrepareTransactionDetails(
          string orderId, PosOrder order, OrderTip tip, OrderIdentity identity,
          IEnumerable<OrderPayment> payments, IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo, string sessionId
          )
        {
            // The identity's members are read directly here, so identity must not be null even
            // though the lines below check it with ?.
            var customerInfo = CustomerIdentityMapper.MapCustomerIdentity(identity.Name, identity.TableTent, identity.TableTentFieldMapping, true, true);

            // Each piece of customer or order data adds a labelled line only when present; null
            // entries are filtered out before joining.
            var rawNoteLines = new List<string>
            {
                !string.IsNullOrEmpty(customerInfo?.FullName) ? "Customer Name: " + customerInfo.FullName : null,
                !string.IsNullOrEmpty(identity?.Email) ? "Customer Email: " + (identity.Email) : null,
                !string.IsNullOrEmpty(identity?.Phone) ? "Customer Phone: " + (identity.Phone) : null,
                !string.IsNullOrEmpty(customerInfo?.TableTent) ? "Table Tent: " + customerInfo.TableTent : null,
                !string.IsNullOrEmpty(order.Notes) ? "Special Instructions: " + (order.Notes) : null,
            }
            .Where(x => x != null)
            .ToList();

            // The note lines are joined with newlines and Base64-encoded into CustomRecFooter; no
            // lines encode an empty string. An empty orderId gives a random ReferenceId and Status
            // 0. Otherwise the id is parsed as an int, so a non-numeric id throws, and Status
            // becomes 3.
            var customRecFooterBase64 = PixelPointHelper.EncodeToBase64(string.Join(Environment.NewLine, rawNoteLines));

            // Initialize the Transaction object
            var transaction = new Transaction
            {
                Items = new Items { Item = new List<Models.Item>() },
                SaleTypeNum = Convert.ToInt32(order.ExternalOrderType),
                Label = !string.IsNullOrEmpty(customerInfo?.FullName) ? customerInfo.FullName : string.Empty,
                TimeStart = DateTime.Now,
                ReferenceId = !string.IsNullOrEmpty(orderId) ? Convert.ToInt32(orderId) : PixelPointHelper.GenerateRandomReferenceId(),
                Payments = new Payments { Payment = new List<Models.Payment>() },
                Status = !string.IsNullOrEmpty(orderId) ? 3 : 0,
                CustomRecFooter = customRecFooterBase64
            };

            // Map line items and modifiers
            var itemIndex = 1;
            // itemIndex starts at 1 and is shared by items, modifiers, combos and combo parts in
            // the order they are added. For example, item A gets 1, its modifier 2, a nested
            // modifier 3 with parent 2, and the next item 4.
            foreach (var productChoice in order.Items)
            {
                // Top-level rows have a ParentId equal to their own ItemId, which marks them as
                // roots.
                var lineItem = MapLineItem(productChoice, ref itemIndex);
                transaction.Items.Item.Add(lineItem);

                if (productChoice.OptionChoices != null)
                {
                    // Modifiers inherit the product's quantity as a multiplier and hang off the
                    // product's ItemId.
                    MapModifiers(productChoice.OptionChoices, transaction.Items.Item, lineItem.ItemId, productChoice.Quantity, ref itemIndex);
                }
            }

            // Iterating through the combos
            foreach (var comboSelection in order.ComboSelections)
            {
                // A combo header takes the next index and is its own parent, like a top-level
                // item.
                var lineItem = MapCombo(comboSelection, ref itemIndex);

                transaction.Items.Item.Add(lineItem);

                // Iterating through the combo items in a combo
                foreach (var comboItem in comboSelection.ComoboComponentSelection)
                {
                    // Each component's quantity is the combo quantity times the selection
                    // quantity. For example, 2 combos with 1 drink each give a drink row with
                    // Quantity 2.
                    var comboLineItem = MapComboItem(comboItem, comboSelection.Quantity, lineItem.ItemId, ref itemIndex);
                         
                    transaction.Items.Item.Add(comboLineItem);

                    // The component's scaled quantity is passed down, so its modifiers multiply
                    // against the full combo count.
                    if(comboItem.ItemSelection.OptionChoices?.Any() == true)
                    {
                        MapModifiers(comboItem.ItemSelection.OptionChoices, transaction.Items.Item, comboLineItem.ItemId, comboLineItem.Quantity, ref itemIndex);
                    }
                }
            }

            if (payments != null)
            {
                foreach (var payment in payments)
                {
                    // Payments made through the pay-at-counter integration are not sent to
                    // PixelPoint as payment rows.
                    if (payment.PaymentIntegrationId != "payment-integration-pay-counter") 
                    {
                        var orderPayment = MapPaymentDetails(payment);
                        transaction.Payments.Payment.Add(orderPayment);
                    }
                }
            }

            // discounts is enumerated without a null check, so callers must pass a collection.
            // Coupon rows are appended last with no ItemId or ParentId.
            foreach (var discount in discounts)
            {
                var discountItem = MapDiscountItem(discount);
                transaction.Items.Item.Add(discountItem);
            }

            return transaction;
        }

        /// <summary>
        /// Maps a combo to a PixelPoint combo.
        /// </summary>
        private Models.Item MapCombo(ComboSelection comboSelection, ref int itemIndex)
        {
            // ProdNum is parsed from ComboId, so a non-numeric id throws FormatException.
            var combo = new Models.Item
            {
                ProdNum = Convert.ToInt32(comboSelection.ComboId),
                ItemId = itemIndex,
                ParentId = itemIndex,
                Quantity = comboSelection.Quantity,
            };

            // The increment happens here, so the caller's next row gets the following index.
            itemIndex++;
            return combo;
        }

        /// <summary>
        /// Maps a discount to a PixelPoint coupon item.
        /// </summary>
        private Models.Item MapDiscountItem(OrderDiscount discount)
        {
            // CostEach 0 and the default ProdNum are both removed by the zero-value pass, leaving
            // only CouponNum in the XML.
            return new Models.Item
            {
                CouponNum = Convert.ToInt32(discount.DiscountId),
                CostEach = 0
            };
        }

        /// <summary>
        /// Maps a combo item
        /// </summary>
        private Models.Item MapComboItem(ComboComponentSelection comboComponentSelection, int primaryItemQuantity, int parentItemIndex, ref int itemIndex)
        {
            // Both PosData strings must be valid JSON; only the component's fixed-price flag
            // decides the combo fields below.
            var itemPosData = JsonConvert.DeserializeObject<PixelPointPosData>(comboComponentSelection.ItemSelection.PosData);
            var comboPosData = JsonConvert.DeserializeObject<PixelPointPosData>(comboComponentSelection.PosData);

            // Fixed-price parts get ComboItemId -1, AnswerId 0 and AnswerPrice 0; others get
            // ComboItemId 0, AnswerId -1 and AnswerPrice 1. Because zero-valued elements are
            // stripped, fixed-price parts keep only ComboItemId, and other parts keep AnswerId and
            // AnswerPrice.
            var comboItem = new Models.Item
            {
                ProdNum = Convert.ToInt32(comboComponentSelection.ItemSelection.ItemId),
                ItemId = itemIndex,
                ParentId = parentItemIndex,
                Quantity = primaryItemQuantity * comboComponentSelection.ItemSelection.Quantity,
                ComboItemId = comboPosData.IsFixedPriceCombo ? -1 : 0,
                AnswerId = comboPosData.IsFixedPriceCombo ? 0 : -1,
                AnswerPrice = comboPosData.IsFixedPriceCombo ? 0 : 1,
            };

            itemIndex++;
            return comboItem;
        }

        /// <summary>
        /// Maps payment details to a PixelPoint payment item.
        /// </summary>
        private Models.Payment MapPaymentDetails(OrderPayment payment)
        {
            // Tip and PreTipTotal arrive in cents and are divided by 100, so 150 becomes 1.50 and
            // 1099 becomes 10.99. Tender is parsed as the method number.
            return new Models.Payment
            {
                MethodNumber = Convert.ToInt32(payment.Tender),
                AuthType = 114,
                Status = 3,
                Tip = Convert.ToDouble(payment.Tip) / 100.0,
                Tender = Convert.ToDouble(payment.PreTipTotal) / 100.0,
            };
        }

        /// <summary>
        /// Maps modifier items
        /// </summary>
        private void MapModifiers(IEnumerable<OptionChoice> optionChoices, List<Models.Item> items, int parentItemId, int primaryItemQuantity, ref int itemIndex)
        {
            // Recurses depth-first, so nested choices are numbered right after their parent
            // modifier. Quantities compound: an item quantity of 2 with a modifier of 1 and a
            // nested choice of 3 gives modifier rows of 2 and 6.
            foreach (var option in optionChoices)
            {
                var modifierItem = CreateModifierItem(option, parentItemId, primaryItemQuantity, ref itemIndex);
                items.Add(modifierItem);
                // Unlike MapLineItem, CreateModifierItem does not advance the counter, so this
                // increment must come before the recursion or a nested choice would reuse its
                // parent's ItemId.
                itemIndex++;

                if (option.NestedChoices != null)
                {
                    MapModifiers(option.NestedChoices, items, modifierItem.ItemId, modifierItem.Quantity, ref itemIndex);
                }
            }
        }

        /// <summary>
        /// Creates a modifier item.
        /// </summary>
        private Models.Item CreateModifierItem(OptionChoice option, int parentItemId, int primaryItemQuantity, ref int itemIndex)
        {
            // A modifier is priced as a combo component only in a fixed-price combo, and only when
            // ComboItemIds is empty or contains the option's group id. ComboItemIds must be
            // non-null for Any() to run.
            var posData = JsonConvert.DeserializeObject<PixelPointPosData>(option.PosData);
            // Check if it's a combo component modifier with its ID
            var isComboComponentModifier = posData.IsFixedPriceCombo && (!posData.ComboItemIds.Any() || posData.ComboItemIds.Contains(option.OptionGroupId) == true);
            return new Models.Item
            {
                ProdNum = Convert.ToInt32(option.ItemId.Replace("mod-", "")),
                ItemId = itemIndex,
                ParentId = parentItemId,
                Quantity = primaryItemQuantity * option.Quantity,
                ComboItemId = isComboComponentModifier ? -1 : 0,
                AnswerId = isComboComponentModifier ? 0 : -1,
                AnswerPrice = isComboComponentModifier ? 0 : 1
            };
        }

        /// <summary>
        /// Maps line item
        /// </summary>
        private Models.Item MapLineItem(ProductChoice productChoice, ref int itemIndex)
        {
            PixelPointPosData posData = JsonConvert.DeserializeObject<PixelPointPosData>(productChoice.PosData);
            // ProdNum is parsed from the product's ItemId, and the row is its own parent as a
            // top-level item.
            var newLineItem = new Models.Item
            {
                ProdNum = Convert.ToInt32(productChoice.ItemId),
                ItemId = itemIndex,
                ParentId = itemIndex,
                Quantity = productChoice.Quantity,
            };

            // The counter advances so the first modifier of this product gets the next ItemId.
            itemIndex++;

            return newLineItem;
        }

        /// <summary>
        /// Implements PayForOrder to :
        /// 1. Build the request payload and processing the submit order API.
        /// 2. Return order based on the response from pixelpoint.
        /// </summary>
        public async Task<PayForOrderReply> PayForOrder(
          string orderId, PosOrder order, OrderTip tip, OrderIdentity identity,
          IEnumerable<OrderPayment> payments, PixelPointIntegrationConfiguration integrationConfig,
          IEnumerable<OrderDiscount> discounts, PayForOrderLoyaltyInfo loyaltyInfo,string sessionId
          )
        {
            // Initialize execution timeline
            var executionTimeline = new Dictionary<string, string>();

            // A fresh timeline per call, using labels distinct from CreateOrder's.
            LogTime(executionTimeline, "PayForOrder Start");

            // Define the base URL for the payment API
            var uri = new Uri($"http://{integrationConfig.Ip}:{integrationConfig.Port}/api/RequestToPos");

            // Request type 11 with the caller's order id: PrepareTransactionDetails parses it into
            // ReferenceId with Status 3 and adds the non-counter payments.
            LogTime(executionTimeline, "Prepare Transaction Details Start");

            // Serialize Request object to XML string
            var xml = PixelPointHelper.SerializeToXml(new Request
            {
                RequestType = 11,
                Transaction = PrepareTransactionDetails(orderId, order, tip, identity, payments, discounts, loyaltyInfo, sessionId),
            });

            LogTime(executionTimeline, "Prepare Transaction Details End");
            LogTime(executionTimeline, "Elements To Remove Start");

            // Remove elements with zero values
            var doc = XDocument.Parse(xml);
            // The same zero-value strip as CreateOrder, so both requests share one XML shape.
            foreach (var elementName in new[] { "ProdNum", "CouponNum", "ComboItemId", "AnswerId", "AnswerPrice", "ItemId", "ParentId", "Quantity", "CostEach" })
            {
                doc.Descendants(elementName).Where(e => e.Value == "0").Remove();
            }

            // Convert the XDocument back to a string
            var updatedXml = doc.ToString();

            LogTime(executionTimeline, "Elements To Remove End");

            await this._posEventWorker.Send("", "", new PosEvents.ApiRequest("Order Submit", uri.ToString(), updatedXml,sessionId, Prefix + " - Order Submit Request"));

            LogTime(executionTimeline, "RequestToPos Start");
            var baseClient = new PixelPointBaseClient(_httpClientFactory);
            var response = await baseClient._sendRequest<PixelPointApiResponse>(uri, HttpMethod.Post, updatedXml, true);

            LogTime(executionTimeline, "RequestToPos End");
            LogTime(executionTimeline, "Deserialize From Xml Start");

            // Deserialize response to OrderResponse object
            var result = PixelPointHelper.DeserializeFromXmlString<PixelPointOrderResponse>(Convert.ToString(response.Data));

            LogTime(executionTimeline, "Deserialize From Xml End");

            // As in CreateOrder, only ErrorNum -1 counts as failure, and it throws with the
            // message from the reply.
            if (result.ErrorNum == -1)
            {
                await this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Submit", uri.ToString(), response, sessionId, Prefix + " - Order Submit Response Fail"));

                LogTime(executionTimeline, "PayForOrder End");

                await this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Submit Execution", uri.ToString(), executionTimeline, sessionId, Prefix + " - Order Submit Execution Timeline Fail"));

                throw new Exception(result.Exception.Message);
            }

            // This send is not awaited, so the method continues while it runs. The label includes
            // the TransNumber returned by PixelPoint.
            this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Submit", uri.ToString(), response, sessionId, Prefix + " - " + result.Transaction.TransNumber + " - Order Submit Response Success"));

            LogTime(executionTimeline, "GetTaxDetails Start");

            // On this path taxes are used only to attach per-line taxes to the reply; no totals
            // are returned.
            var taxes = await GetTaxDetails(integrationConfig);

            LogTime(executionTimeline, "GetTaxDetails End");
            LogTime(executionTimeline, "PayForOrder End");

            await this._posEventWorker.Send("", "", new PosEvents.ApiResponse("Order Submit Execution", uri.ToString(), executionTimeline, sessionId, Prefix + " - Order Submit Execution Timeline Success"));

            // The reply's OrderId is the POS TransNumber from the response, not the ReferenceId
            // that was sent.
            var reply= new PayForOrderReply
            {
                OrderId = result.Transaction.TransNumber.ToString(),
                LineItems = { taxes.Count > 0 ? MapLineItems(result.Transaction, taxes) : new List<OrderItemsLineItem>() }
            };
            return reply;
        }
    }

}
