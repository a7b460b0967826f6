/*
 * Sends orders from the proxy to a Simphony Gen2 POS. Only validation, payment and update do real
 * work; the card, open-order and initiate operations return empty replies. Each working call reads
 * the Simphony settings from the proxy configuration and probes the configured base URLs through
 * CheckSimphonyStatusAsync. It then sends its request to the first URL that answers. Validation
 * posts a mapped cart to the calculator endpoint and turns the decimal totals into integer cents.
 * Payment first looks for a matching check from the last ten minutes before it posts a new check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using Eldatec.Pos.Data.Exceptions;
using Pos.Interface.GEM;
using Pos.Oracle.Simphony.Gen2.Core.Clients;
using Pos.Oracle.Simphony.Gen2.Core.Models;
using Pos.Oracle.Simphony.Gen2.Core.Models.Mappers;
using Pos.Oracle.Simphony.Gen2.Core.Models.OrderRequestResponse;
using Pos.Sdk;
using Pos.Sdk.ProxyIntegration;
using Pos.Sdk.Protos;
using PosProxy.Config.Protos;

namespace Pos.Oracle.Simphony.Gen2.Core.ProxyIntegration;

public class SimphonyProxyOrderIntegration : IOrderProxyIntegration
{
    private IPosEventWorker w;
    private readonly SimphonyGen2BaseClient baseClient;
    /// <summary>
    /// Put at the front of the description of every event this class sends through the worker.
    /// </summary>
    private readonly string Prefix;

    public SimphonyProxyOrderIntegration(IPosEventWorker eventWorker)
    {
        this.w = eventWorker;
        baseClient = new SimphonyGen2BaseClient(w);
        Prefix    = "Simphony Gen2";
    }

    public async Task<ValidateOrderReply> ValidateOrder(PosOrder order, OrderIdentity identity, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
    {
        var config1 = config.PosConfig.ToObject<SimphonyIntegrationConfiguration>();
        // Only ValidateOrder needs the primary URL; PayForOrder goes straight to the probe, which
        // throws there only when no URL responds.
        if (string.IsNullOrEmpty(config1.PrimaryLocalOrderBaseUrl))
        {
            throw new OrderPosPassthroughException("Primary Local Order Base Url is required. Update the settings on EMC");
        }
        // endpoint is the base URL that passed the connection-status probe, and all later URLs in
        // this call are built on it.
        var (check, endpoint) = await CheckSimphonyStatusAsync(config1, config.PosAccessToken);
        if (!check) throw new OrderPosPassthroughException("No working Simphony Gen 2 endpoint found.");

        // Each validation makes a new cart ID. The same GUID in "N" form (32 hex digits, no
        // hyphens) goes back as OrderId.
        var cartid = Guid.NewGuid();
        var cart   = SimphonyOrderMapper.SimphonyCart(order, discounts, config1, identity, cartid.ToString("N").ToLower());

        var url = endpoint + "/checks/calculator";

        SimphonyOrderResponse res = null;
        try
        {
            await w.Send("", "", new PosEvents.ApiRequest("Order Validate", url, cart, sessionId, Prefix + " - Order Validate Request"));
            res = await baseClient.SendRequest<SimphonyOrderResponse>(HttpMethod.Post, url, config.PosAccessToken, cart, config1);
            await w.Send("", "", new PosEvents.ApiResponse("Order Validate", url, res, sessionId, Prefix + " - Order Validate Response Success"));
        }
        catch (Exception e)
        {
            await w.Send("", "", new PosEvents.ApiResponse("Order Validate", url, new {request = cart, error     = e.Message}, sessionId, Prefix + " - Order Validate Response Error"));
            // Rethrows the original exception with its stack trace kept, after the error event has
            // logged the cart and the message.
            ExceptionDispatchInfo.Capture(e).Throw();
        }

        // The ?? binds looser than the multiplication, so a null response or null item list gives
        // 0. Item totals of -2.50 and -1.00 give 3.50.
        decimal mi_discounts = -1 * res?.MenuItems?.Where(x => x.Total < 0).Sum(x => x.Total) ?? 0;
        decimal sub          = res?.Totals?.Subtotal ?? 0;
        // Negates the subtotal-level discount, or gives 0 when any part of the path is null.
        decimal disc         = -1 * res?.Totals?.SubtotalDiscountTotal ?? 0;

        // Casting to int truncates after scaling to cents. With sub 20.00, mi_discounts 3.50 and
        // disc 1.00, Subtotal is 2450 and Discounts is 350 + 100 = 450. The discounts are added
        // back, so Subtotal is the amount before discounts.
        var retVal = new ValidateOrderReply
                     {
                         OrderId = cartid.ToString("N"),
                         Totals = new OrderTotalValues
                                  {
                                      Tax = (int)(res?.Taxes?.Sum(t => t.Total * 100) ?? 0),
                                      Total = (int)((res?.Totals?.TotalDue ?? 0) * 100),
                                      Subtotal = (int)((sub + mi_discounts + disc) * 100),
                                      Discounts     = (int)(mi_discounts * 100) + (int)(disc * 100)
                                  }
                     };

        return retVal;
    }

    /// <summary>
    /// Returns an empty reply without contacting Simphony. GetCardDetails, GetOpenOrders and
    /// InitiateOrder below do the same.
    /// </summary>
    public async Task<ActivateCardReply> ActivateCard(string                    cardNumber,
                                                      IEnumerable<ProductChoice> items,
                                                      IEnumerable<OrderPayment>  payments,
                                                      ProxyConfiguration         config,
                                                      string                     sessionId)
    {
        return new ActivateCardReply();
    }

    public async Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request,
                                                          ProxyConfiguration    config,
                                                          string                sessionId)
    {
        return new GetCardDetailsReply();
    }

    public async Task<GetOpenOrdersReply> GetOpenOrders(ProxyConfiguration config, string sessionId)
    {
        return new GetOpenOrdersReply();
    }

    public async Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId)
    {
        return new InitiateOrderReply();
    }

    public async Task<PayForOrderReply> PayForOrder(
        string                     orderId,
        PosOrder                   order,
        OrderTip                   tip,
        OrderIdentity              identity,
        IEnumerable<OrderPayment>  payments,
        ProxyConfiguration         config,
        IEnumerable<OrderDiscount> discounts,
        string                     sessionId)
    {
        var config1 = config.PosConfig.ToObject<SimphonyIntegrationConfiguration>();
        // If every configured URL is blank or fails the probe, payment stops here and no check is
        // posted.
        var (check, endPoint) = await CheckSimphonyStatusAsync(config1, config.PosAccessToken);
        if (!check) throw new OrderPosPassthroughException("No working Simphony Gen 2 endpoint found.");
        var url  = endPoint + "/checks";
        // The caller's orderId goes into the slot where ValidateOrder passes its generated cart
        // ID.
        var cart = SimphonyOrderMapper.SimphonyCart(order, discounts, config1, identity, orderId);
        // Each payment is mapped together with the tip. A null mapping is skipped, and nothing is
        // added when cart.Tenders is null.
        foreach (var payment in payments)
        {
            var p = SimphonyOrderMapper.SimphonyMapPayment(payment, tip);
            if(p is not null)
                cart.Tenders?.Add(p);
        }

        // Any exception in this lookup, for example from a null Tenders list or a failed GET, is
        // swallowed, and the code goes on to post the check.
        try
        {
            // The window is the last ten minutes in UTC, sent as an escaped ISO timestamp. A call
            // at 12:30:00 UTC asks for checks since 12:20:00Z, closed ones included.
            var checksUrl = $"{endPoint}/checks?includeClosed=true&sinceTime={Uri.EscapeDataString(DateTime.UtcNow.AddMinutes(-10).ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", System.Globalization.CultureInfo.InvariantCulture))}";
            var headers = await baseClient.SendRequest<List<SimphonyOrderResponse>>(HttpMethod.Get, checksUrl, config.PosAccessToken, cart, config1);

            if (headers?.Count > 0)
            {
                // Rounding both sides to two places lets tender sums such as 10.10 + 5.20 match a
                // TotalDue of 15.30, even with small decimal differences.
                var tenderTotal = Math.Round(cart.Tenders.Sum(t => t.Total), 2);

                // A check matches when its name, item count, employee, order type and rounded
                // total due all equal the cart's. The first match wins.
                var header = headers.FirstOrDefault(z => z.Header.CheckName == cart.Header.CheckName 
                                                                   && z.MenuItems.Count == cart.MenuItems.Count 
                                                                   && z.Header.CheckEmployeeRef == cart.Header.CheckEmployeeRef
                                                                   && z.Header.OrderTypeRef     == cart.Header.OrderTypeRef 
                                                                   && Math.Round(z.Totals.TotalDue, 2) == tenderTotal);

                if (header is not null)
                {
                    await w.Send("", "", new PosEvents.ApiResponse("Order Submit", checksUrl, header, sessionId, Prefix + " - Order Submit Response Success"));
                    // When a match is found, its check number is returned and no new check is
                    // posted. OrderId is null when the matched check has no header.
                    return new PayForOrderReply { OrderId = header.Header?.CheckNumber.ToString() };
                }
            }
        }
        catch (Exception e)
        {
        }

        // The request event is sent before the try, so it is logged even when the post throws.
        await w.Send("", "", new PosEvents.ApiRequest("Order Submit", url, cart, sessionId, Prefix + " - Order Submit Request"));
        SimphonyOrderResponse res = null;
        try
        {
            res = await baseClient.SendRequest<SimphonyOrderResponse>(HttpMethod.Post, url, config.PosAccessToken, cart, config1);
            await w.Send("", "", new PosEvents.ApiResponse("Order Submit", url, res, sessionId, Prefix + " - Order Submit Response Success"));
        }
        catch (Exception e)
        {
            await w.Send("", "", new PosEvents.ApiResponse("Order Submit", url, new {request = cart, error = e.Message}, sessionId, Prefix + " - Order Submit Response Error"));
            ExceptionDispatchInfo.Capture(e).Throw();
        }
        // OrderId is the Simphony check number as text, not the orderId passed in.
        return new PayForOrderReply { OrderId = res.Header?.CheckNumber.ToString() };
    }

    public async Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration integrationConfig, string sessionId)
    {
        // An update is a fresh validation with an empty discount list, so the reply carries a
        // newly generated cart ID and recalculated totals.
        var r = await ValidateOrder(order, identity, integrationConfig, [], sessionId);
        return new()
               {
                   OrderId = r.OrderId,
                   Totals  = r.Totals
               };
    }

    /// <summary>
    /// Probes in a fixed order: primary, then secondary, then BaseUrl. It returns true with the
    /// first base URL whose HEAD request to /checks/connectionStatus succeeds.
    /// </summary>
    public async Task<(bool, string)> CheckSimphonyStatusAsync(SimphonyIntegrationConfiguration simphonyConfig, string accessToken)
    {
        var list = new List<string>
                   {
                       simphonyConfig.PrimaryLocalOrderBaseUrl,
                       simphonyConfig.SecondaryLocalOrderBaseUrl,
                       simphonyConfig.BaseUrl
                   };

        // Null, empty or whitespace URLs are skipped, so a configuration with only BaseUrl set
        // makes a single probe.
        foreach (var baseUrl in list.Where(u => !string.IsNullOrWhiteSpace(u)))
        {
            var checkUrl = baseUrl + "/checks/connectionStatus";
            try
            {
                if (await baseClient.SendPosCheckRequest(HttpMethod.Head, checkUrl, accessToken, null, simphonyConfig))
                {
                    return (true, baseUrl);
                }
            }
            catch (Exception)
            {
                // An exception on an endpoint counts as unreachable, so the probe moves on to the
                // next URL, the same as a false result.
            }
        }

        // Reached when every configured URL is blank or every probe returned false or failed.
        return (false, null);
    }
}
