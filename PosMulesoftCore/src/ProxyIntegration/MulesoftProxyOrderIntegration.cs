/*
 * Connects POS order calls to a Simphony Gen 2 check service. ValidateOrder and PayForOrder each
 * start by probing the configured base URLs through CheckSimphonyGen2EndpointAsync. They then map
 * the order into a cart with MulesoftOrderMapper, send it through the shared MulesoftBaseClient,
 * and log the request and the response through the event worker. Validation posts the cart to the
 * calculator and turns its decimal totals into integer cents. Payment first looks for a matching
 * check from the last ten minutes and returns it without posting; if none is found it posts a new
 * check, and either way it builds a reply with a fiscal code.
 */
using Eldatec.Pos.Data.Exceptions;
using Pos.Interface;
using Pos.Interface.GEM;
using Pos.Mulesoft.Core.Clients;
using Pos.Mulesoft.Core.Models;
using Pos.Mulesoft.Core.Models.Mappers;
using Pos.Mulesoft.Core.Models.OrderRequestResponse;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Pos.Sdk.Protos;
using PosProxy.Config.Protos;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;

namespace Pos.Mulesoft.Core.ProxyIntegration
{
    /// <summary>
    /// Represents an order integration for Mulesoft.
    /// </summary>
    public class MulesoftProxyOrderIntegration : IOrderProxyIntegration
    {
        #region Private Fields

        /// <summary>
        /// Used for every request and response log event, and also handed to the base client in the
        /// constructor.
        /// </summary>
        private IPosEventWorker _posEventWorker;
        /// <summary>
        /// One client, built once, is shared by the endpoint probe, the calculator call, the check
        /// lookup and check submission.
        /// </summary>
        private readonly MulesoftBaseClient baseClient;
        /// <summary>
        /// Put at the start of every logged event description so these entries can be told apart.
        /// </summary>
        private readonly string Prefix;
        #endregion Private Fields

        #region Public Constructors

        public MulesoftProxyOrderIntegration(IPosEventWorker posEventWorker)
        {
            _posEventWorker = posEventWorker;
            baseClient = new MulesoftBaseClient(_posEventWorker);
            Prefix = "Mulesoft";
        }

        #endregion Public Constructors

        #region Validate

        public async Task<ValidateOrderReply> ValidateOrder(
            PosOrder order,
            OrderIdentity identity,
            ProxyConfiguration config,
            IEnumerable<OrderDiscount> discounts,
            string sessionId)
        {
            // The settings are read again on each call. Only the primary URL is required here,
            // even though the probe that follows also tries the secondary URL and the base URL.
            var posConfig = config.PosConfig.ToObject<MulesoftIntegrationConfiguration>();
            if (string.IsNullOrWhiteSpace(posConfig.PrimaryLocalOrderBaseUrl))
            {
                throw new OrderPosPassthroughException("Primary Local Order Base URL is required. Please update the settings in EMC.");
            }

            // The URL that answered first becomes the root for the calculator path; the configured
            // primary URL is not used directly.
            var (reachable, orderBaseUrl) =
                await CheckSimphonyGen2EndpointAsync(posConfig, config.PosAccessToken);

            if (!reachable)
            {
                throw new OrderPosPassthroughException(
                    "No active Simphony Gen 2 endpoint could be found.");
            }

            // A new id is made on every validation, so repeated validations of the same order,
            // including those from UpdateOrder, each report a different OrderId.
            var setOrderId = Guid.NewGuid();
            var mulesoftOrderid = setOrderId.ToString("N").ToLower();

            var cart = MulesoftOrderMapper.SimphonyCart(order, discounts, posConfig, sessionId, identity, mulesoftOrderid);

            string orderPath = $"{orderBaseUrl}/checks/calculator";

            MulesoftOrderResponse? result;

            try
            {
                // The request is logged before it is sent, so a failed call still leaves its
                // request in the log.
                await _posEventWorker.Send(
                    string.Empty,
                    string.Empty,
                    new PosEvents.ApiRequest("Order Validate", orderPath, cart, sessionId, $"{Prefix} - Order Validate Request"));

                result = await baseClient.SendRequest<MulesoftOrderResponse>(
                    HttpMethod.Post,
                    orderPath,
                    config.PosAccessToken,
                    cart,
                    posConfig);

                await _posEventWorker.Send(
                    string.Empty,
                    string.Empty,
                    new PosEvents.ApiResponse("Order Validate", orderPath, result, sessionId, $"{Prefix} - Order Validate Response Success"));
            }
            catch (Exception ex)
            {
                // Any failure logs the cart together with the message, and the bare throw then
                // rethrows the original exception with its stack trace.
                await _posEventWorker.Send(
                    string.Empty,
                    string.Empty,
                    new PosEvents.ApiResponse("Order Validate", orderPath, new { Cart = cart, ErrorMessage = ex.Message }, sessionId, $"{Prefix} - Order Validate Response Error"));
                throw;
            }

            // Adds up the negative menu item totals and flips the sign to get a positive discount
            // amount. For example, item totals of 10, -2 and -1.5 give -3.5, which becomes 3.5. A
            // missing result or item list makes the product null, and ?? turns it into 0.
            decimal subtotal = ((int)decimal.MinusOne * result?.MenuItems?.Where(x => x.Total < 0).Sum(x => x.Total) ?? 0);
            decimal menuSubtotal = result?.Totals?.Subtotal ?? 0;
            // The subtotal discount is negated the same way, so -2.00 becomes 2.00; a missing
            // value becomes 0.
            decimal subtotalDiscount = ((int)decimal.MinusOne * result?.Totals?.SubtotalDiscountTotal) ?? 0;
            // Item discounts and the subtotal discount are added to the service subtotal. For
            // example, 20 + 3.5 + 2 gives 25.5, which is reported as 2550 cents.
            decimal calculatedSubtotal = menuSubtotal + subtotal + subtotalDiscount;
            // The cast to int truncates, so a TotalDue of 12.345 becomes 1234.5 and then 1234
            // cents.
            int totalAmount = (int)((result?.Totals?.TotalDue * 100) ?? 0);

            var mappedTaxes = MapTaxes(result?.Taxes);
            // Tax stays 0 while the itemized taxes are carried in Taxes. The two discount parts
            // are truncated to cents separately before they are added.
            return new ValidateOrderReply()
            {
                OrderId = mulesoftOrderid,
                Totals = new OrderTotalValues
                {
                    Tax = 0,
                    Taxes = { mappedTaxes },
                    Total = totalAmount,
                    Subtotal = (int)(calculatedSubtotal * 100),
                    Discounts = (int)(subtotal * 100) + (int)(subtotalDiscount * 100)
                }
            };
        }

        /// <summary>
        /// A null tax list gives an empty list. Each tax line gets the same truncated cent value in
        /// both Amount and Total, and its TaxRateId is sent as text.
        /// </summary>
        private static List<OrderTaxLineItem> MapTaxes(IEnumerable<SimphonyTaxisResponse>? taxes)
        {
            if (taxes == null)
            {
                return new List<OrderTaxLineItem>();
            }
            return taxes.Select(t => new OrderTaxLineItem
            {
                Label = t.Name ?? string.Empty,
                TaxId = t.TaxRateId.ToString(),
                Amount = (int)(t.Total * 100),
                Total = (int)(t.Total * 100)
            }).ToList();
        }
        #endregion Validate

        /// <summary>
        /// Returns an empty reply without contacting the service; GetCardDetails, GetOpenOrders and
        /// InitiateOrder below do the same.
        /// </summary>
        public Task<ActivateCardReply> ActivateCard(
            string cardNumber,
            IEnumerable<ProductChoice> items,
            IEnumerable<OrderPayment> payments,
            ProxyConfiguration config,
            string sessionId)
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

        public Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId)
        {
            return Task.FromResult(new InitiateOrderReply());
        }

        /// <summary>
        /// Submits the order to MuleSoft.
        /// </summary>
        public async Task<PayForOrderReply> PayForOrder(
          string orderId,
          PosOrder order,
          OrderTip tip,
          OrderIdentity identity,
          IEnumerable<OrderPayment> payments,
          ProxyConfiguration config,
          IEnumerable<OrderDiscount> discounts,
          string sessionId)
        {
            // Unlike ValidateOrder, this method does not require the primary URL; the probe simply
            // skips blank URLs.
            var posConfig = config.PosConfig.ToObject<MulesoftIntegrationConfiguration>();

            var (relevant, urlFound) =
                await CheckSimphonyGen2EndpointAsync(posConfig, config.PosAccessToken);

            if (!relevant)
            {
                throw new OrderPosPassthroughException(
                    "No active Simphony Gen 2 endpoint could be found.");
            }

            // The caller's orderId is passed to the mapper instead of a newly generated id.
            var cart = MulesoftOrderMapper.SimphonyCart(order, discounts, posConfig, sessionId, identity, orderId);

            // Every payment is mapped with the same tip, and payments that map to null are left
            // out. If cart.Tenders is null, no tender is added.
            foreach (var p in payments)
            {
                var tender = MulesoftOrderMapper.SimphonyMapPayment(p, tip);
                if (tender != null)
                {
                    cart.Tenders?.Add(tender);
                }
            }

            try
            {
                // Includes closed checks from the last ten minutes in UTC. The timestamp ends in a
                // literal Z and is URL-escaped, so its colons are encoded.
                var lookupUrl =
                    $"{urlFound}/checks?includeClosed=true&sinceTime={Uri.EscapeDataString(DateTime.UtcNow.AddMinutes(-10).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture))}";

                var existingChecks = await baseClient.SendRequest<List<MulesoftOrderResponse>>(
                        HttpMethod.Get,
                        lookupUrl,
                        config.PosAccessToken,
                        cart,
                        posConfig);

                // A null or empty list of checks skips matching and goes straight to posting.
                if (existingChecks?.Count > 0)
                {
                    // The tender total is rounded to two places so it can be compared with each
                    // check's TotalDue rounded the same way.
                    var tenderTotal = Math.Round(
                        cart.Tenders?.Sum(t => t.Total) ?? 0m,
                        2);

                    // A check matches when its name, menu item count, employee ref and order type
                    // equal the cart's, and its rounded TotalDue equals the tender total. For
                    // example, tenders of 10.00 and 2.50 match a TotalDue of 12.499, since both
                    // round to 12.50. The first match wins.
                    var matchedCheck = existingChecks.FirstOrDefault(z =>
                        z?.Header?.CheckName == cart.Header?.CheckName &&
                        z?.MenuItems?.Count == cart.MenuItems?.Count &&
                        z?.Header?.CheckEmployeeRef == cart.Header?.CheckEmployeeRef &&
                        z?.Header?.OrderTypeRef == cart.Header?.OrderTypeRef &&
                        z?.Totals != null &&
                        Math.Round(z.Totals.TotalDue, 2) == tenderTotal);

                    // A match is logged as a successful submission against the lookup URL and
                    // returned, so no new check is posted.
                    if (matchedCheck is not null)
                    {
                        await _posEventWorker.Send(
                                string.Empty,
                                string.Empty,
                                new PosEvents.ApiResponse(
                                    "Order Submit",
                                    lookupUrl,
                                    matchedCheck,
                                    sessionId,
                                    $"{Prefix} - {matchedCheck.Header?.CheckNumber.ToString()} - Order Submit Response Success"));

                        return BuildPayForOrderReply(matchedCheck, order, posConfig);
                    }
                }
            }
            catch (Exception ex)
            {
                // Lookup errors are logged and not rethrown, so submission goes on to the POST
                // below.
                await _posEventWorker.Send(
                        string.Empty,
                        string.Empty,
                        new PosEvents.ApiResponse(
                            "Order Submit Lookup",
                            urlFound,
                            new { ErrorMessage = ex.Message },
                            sessionId,
                            $"{Prefix} - Order Submit Lookup Error"));
            }

            // New checks are posted to the same root URL that the probe found.
            var orderPath = $"{urlFound}/checks";

            MulesoftOrderResponse? result;

            try
            {
                await _posEventWorker.Send(
                    string.Empty,
                    string.Empty,
                    new PosEvents.ApiRequest("Order Submit", orderPath, cart, sessionId, $"{Prefix} - Order Submit Request"));

                result = await baseClient.SendRequest<MulesoftOrderResponse>(
                    HttpMethod.Post,
                    orderPath,
                    config.PosAccessToken,
                    cart,
                    posConfig);

                await _posEventWorker.Send(
                    string.Empty,
                    string.Empty,
                    new PosEvents.ApiResponse("Order Submit", orderPath, result, sessionId, $"{Prefix} - {result.Header?.CheckNumber.ToString()} - Order Submit Response Success"));
            }
            catch (Exception ex)
            {
                await _posEventWorker.Send(
                    string.Empty,
                    string.Empty,
                    new PosEvents.ApiResponse("Order Submit", orderPath, new { Cart = cart, ErrorMessage = ex.Message }, sessionId, $"{Prefix} - Order Submit Response Error"));
                throw;
            }

            return BuildPayForOrderReply(result, order, posConfig);
        }

        /// <summary>
        /// A fiscal code is produced only when the header has a check number; otherwise FiscalCode
        /// stays null.
        /// </summary>
        private static PayForOrderReply BuildPayForOrderReply(
     MulesoftOrderResponse result,
     PosOrder order,
     MulesoftIntegrationConfiguration mulesoftConfig)
        {
            string? fiscalCode = null;

            // When Header is null, the null-conditional expression gives null and fiscal code
            // generation is skipped.
            if (!string.IsNullOrEmpty(result.Header?.CheckNumber.ToString()))
            {
                var fiscalMode = mulesoftConfig.FiscalCodeMode;
                // A store id of zero or less is replaced by the fixed text "0000".
                var receiptStoreId = mulesoftConfig.ReceiptStoreId > 0
                    ? mulesoftConfig.ReceiptStoreId.ToString()
                    : "0000";

                var terminalId = 2;
                var checkNumber = result.Header.CheckNumber;

                // The order date is parsed with the current culture and throws on text it cannot
                // read. An empty date falls back to the current UTC time.
                var orderCreatedDate = !string.IsNullOrEmpty(order.OrderDate)
                    ? Convert.ToDateTime(order.OrderDate)
                    : DateTime.UtcNow;

                fiscalCode = FiscalCodeGenerator.GenerateFiscalCode(
                    fiscalMode,
                    receiptStoreId,
                    terminalId,
                    checkNumber,
                    orderCreatedDate);
            }

            // OrderId is the service's check number as text, not the orderId passed in, and it is
            // null when Header is null.
            return new PayForOrderReply
            {
                OrderId = result.Header?.CheckNumber.ToString(),
                FiscalCode = fiscalCode
            };
        }

        /// <summary>
        /// Validates again with no discounts. The tip, the payments and the incoming orderId are
        /// not used, and the returned OrderId is the new one generated by ValidateOrder.
        /// </summary>
        public async Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration integrationConfig, string sessionId)
        {
            var results = await ValidateOrder(order, identity, integrationConfig, Array.Empty<OrderDiscount>(), sessionId);

            return new UpdateOrderReply
            {
                OrderId = results.OrderId,
                Totals = results.Totals,
            };
        }

        /// <summary>
        /// Returns the first base URL whose connection-status probe succeeds, trying primary, then
        /// secondary, then the general base URL.
        /// </summary>
        public async Task<(bool Reachable, string? UrlFound)> CheckSimphonyGen2EndpointAsync(
            MulesoftIntegrationConfiguration mulesoftConfig,
            string accessToken)
        {
            // Blank entries are filtered out, so an unset secondary URL is never probed.
            var baseUrlsToTry = new List<string>
            {
                mulesoftConfig.PrimaryLocalOrderBaseUrl,
                mulesoftConfig.SecondaryLocalOrderBaseUrl,
                mulesoftConfig.BaseUrl
            }.Where(u => !string.IsNullOrWhiteSpace(u));

            foreach (var baseUrl in baseUrlsToTry)
            {
                var orderConnectionUrl = baseUrl + "/checks/connectionStatus";

                try
                {
                    // Sends a HEAD request with no body to the connection-status path; the first
                    // true result ends the search.
                    var result = await baseClient.SendPosCheckRequest(HttpMethod.Head, orderConnectionUrl, accessToken, null, mulesoftConfig);
                    if (result)
                    {
                        return (true, baseUrl);
                    }
                }
                catch (Exception)
                {
                    // An exception on a candidate counts as unreachable, so the search moves on
                    // to the next URL, the same as a false result.
                }
            }

            // Reached when there are no non-blank URLs or every probe returned false or failed.
            return (false, null);
        }
    }
}
