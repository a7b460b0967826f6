/*
 * Creates, polls, reads, submits and cancels orders through the remote order API.
 * SendOrderCalculate posts the cart, then loops with a delay, waiting for the webhook service to
 * record a status change. It reads the order again once a valid state arrives, or reads it
 * directly if no webhook record appears near the timeout. SendOrderCalculate and OrderSubmit both
 * run the result through ValidateOrderLinesresp, which turns failed line notes into an Error
 * status with a description. The polling delay and timeout come from the injected WebhookConfig.
 */
using Eldatec.Pos.Data.Exceptions;
using Microsoft.Extensions.Logging;
using Pos.NCR.Models;
using Pos.Sdk;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace Pos.NCR;

public class NCROrderClient : NCRBaseClient
{
    private readonly WebhookConfig webhookConfig;
    private readonly IPosWebhookService posWebhookServiceClient;
    private readonly ILogger<NCROrderClient> logger;

    public NCROrderClient(IPosWebhookService posWebhookServiceClient, WebhookConfig webhookConfig, ILogger<NCROrderClient> logger, IHttpClientFactory httpClientFactory) : base(httpClientFactory)
    {
        this.posWebhookServiceClient = posWebhookServiceClient;
        this.webhookConfig = webhookConfig;
        this.logger = logger;
    }

    /// <summary>
    /// States that can end polling, compared case-insensitively. Any other status keeps the loop
    /// running until the timeout, unless a read returns a status containing Error.
    /// </summary>
    private string[] VALID_ORDER_STATES = ["Validated", "InFulfillment", "ReceivedForFulfillment", "ReadyForPickup", "InTransit", "Finished"];

    internal async Task<NCROrderRequest> SendOrderCalculate(NCRIntegrationConfiguration ncrCredentials, NCROrderRequest cart)
    {
        var baseUrl = $"{ncrCredentials.BaseUrl}/order/v3/orders";
        var uri = new Uri(baseUrl);

        var postStopwatch = Stopwatch.StartNew();
        NCROrderRequest resp;
        try
        {
            resp = await _sendRequest<NCROrderRequest>(uri, HttpMethod.Post, ncrCredentials, cart, "Calculate Order");
        }
        catch (TaskCanceledException ex)
        {
            postStopwatch.Stop();
            logger.LogWarning(ex,
                "Request timed out calling NCR {PostDurationMs} {SessionId} {EnterpriseUnit}",
                postStopwatch.ElapsedMilliseconds,
                cart.ReferenceId,
                ncrCredentials.EnterpriseUnit);
            throw new OrderPosPassthroughException($"No response was received from NCR POS");
        }
        postStopwatch.Stop();
        logger.LogInformation(
            "NCR order POST done {OrderId} {PostDurationMs} {Status} {SessionId} {EnterpriseUnit}",
            resp?.id,
            postStopwatch.ElapsedMilliseconds,
            resp?.Status,
            cart.ReferenceId,
            ncrCredentials.EnterpriseUnit);

        // The polling clock starts after the POST returns, so the POST time does not count toward
        // PollingTimeoutInSeconds.
        DateTime startTime = DateTime.UtcNow;
        bool loop = true;
        string lastSeenStatus = null;
        bool webhookEverFound = false;

        // loop is cleared only after a fresh GET, so the loop exits only when a GET has happened
        // and the latest status is valid. If the POST already returns Validated, polling still
        // continues until a webhook or direct GET.
        while (loop || !VALID_ORDER_STATES.Contains(resp.Status, StringComparer.InvariantCultureIgnoreCase))
        {
            // The timeout is checked before each delay, so the last wait can run past the limit by
            // up to one polling delay plus one request.
            if ((DateTime.UtcNow - startTime).TotalSeconds >= webhookConfig.PollingTimeoutInSeconds)
            {
                logger.LogWarning(
                    "NCR order calculate timed out {OrderId} {ElapsedMs} {LastSeenStatus} {WebhookEverFound} {SessionId} {EnterpriseUnit}",
                    resp?.id,
                    (long)(DateTime.UtcNow - startTime).TotalMilliseconds,
                    lastSeenStatus,
                    webhookEverFound,
                    cart.ReferenceId,
                    ncrCredentials.EnterpriseUnit);
                throw new OrderPosPassthroughException($"Request to calculate order timed out.");
            }
            // Waiting to get update from ncr via webhook or fallback to get call.
            await Task.Delay(this.webhookConfig.OrderStatusPollingDelayInMilliSeconds);
            // Reading webhook order status.
            var webhookOrderRecordStatus = await this.posWebhookServiceClient.GetWebhookOrderRecordStatusAsync(new WebhookOrderStatusRequest()
            {
                WebhookOrderId = resp.id
            });

            // A webhook record with no toStatus, or with one that is not in the valid list, only
            // updates lastSeenStatus, and the loop waits again.
            if (webhookOrderRecordStatus != null)
            {
                webhookEverFound = true;
                if (webhookOrderRecordStatus.Attributes.ContainsKey("toStatus"))
                {
                    webhookOrderRecordStatus.Attributes.TryGetValue("toStatus", out var transitionStatus);
                    lastSeenStatus = transitionStatus ?? lastSeenStatus;
                    if (transitionStatus != null && VALID_ORDER_STATES.Contains(transitionStatus, StringComparer.InvariantCultureIgnoreCase))
                    {
                        logger.LogInformation(
                            "NCR webhook picked up by loop {OrderId} {ToStatus} {ElapsedMsSincePost} {SessionId}",
                            resp.id,
                            transitionStatus,
                            (long)(DateTime.UtcNow - startTime).TotalMilliseconds,
                            cart.ReferenceId);
                        baseUrl = $"{ncrCredentials.BaseUrl}/order/v3/orders/{resp.id}";
                        uri = new Uri(baseUrl);

                        using var request = createRequest(uri, HttpMethod.Get, ncrCredentials, "");
                        var result = await send<NCROrderRequest>(request, "Read Order");
                        resp = result;
                        // A status containing Error is returned at once, skipping line validation
                        // and the final log.
                        if (resp.Status.Contains("Error"))
                        {
                            return resp;
                        }

                        loop = false;
                    }
                }
            }
            else if ((DateTime.UtcNow - startTime).TotalSeconds >= (webhookConfig.PollingTimeoutInSeconds - 6))
            {
                logger.LogWarning(
                    "NCR webhook missing, doing direct GET {OrderId} {ElapsedMs} {SessionId} {EnterpriseUnit}",
                    resp?.id,
                    (long)(DateTime.UtcNow - startTime).TotalMilliseconds,
                    cart.ReferenceId,
                    ncrCredentials.EnterpriseUnit);
                baseUrl = $"{ncrCredentials.BaseUrl}/order/v3/orders/{resp.id}";
                uri = new Uri(baseUrl);

                using var request = createRequest(uri, HttpMethod.Get, ncrCredentials, "");
                var result = await send<NCROrderRequest>(request, "Read Order");
                resp = result;
                if (resp.Status.Contains("Error"))
                {
                    return resp;
                }

                loop = false;
            }
        }

        // Runs only once a valid state is reached; any failed line overwrites that state with
        // Error.
        var errorMessage = ValidateOrderLinesresp(resp.OrderLines);
        if (!string.IsNullOrEmpty(errorMessage))
        {
            resp.ErrorDescription = errorMessage;
            resp.Status = "Error";
        }

        logger.LogInformation(
            "NCR order calculate done {OrderId} {TotalElapsedMs} {Status} {SessionId} {EnterpriseUnit}",
            resp?.id,
            (long)(DateTime.UtcNow - startTime).TotalMilliseconds,
            resp?.Status,
            cart.ReferenceId,
            ncrCredentials.EnterpriseUnit);

        return resp;
    }

    /// <summary>
    /// Cancels with a PUT of a cart that sets only id and Status "Canceled"; every other field
    /// keeps its default value when serialized.
    /// </summary>
    internal async Task<NCROrderRequest> OrderCanceled(NCRIntegrationConfiguration ncrCredentials, string OrderId)
    {
        NCROrderRequest cart = new NCROrderRequest();

        cart.id = OrderId;
        cart.Status = "Canceled";


        var baseUrl = ncrCredentials.BaseUrl + "/order/v3/orders/" + cart.id;
        var uri = new Uri(baseUrl);

        var result = await _sendRequest<NCROrderRequest>(uri, HttpMethod.Put, ncrCredentials, cart,"Cancel Order");
        return result;

    }

    internal async Task<NCROrderRequest> GetOrder(NCRIntegrationConfiguration ncrCredentials, string orderId)
    {
        var baseUrl = $"{ncrCredentials.BaseUrl}/order/v3/orders/{orderId}";
        var uri = new Uri(baseUrl);

        using var request = createRequest(uri, HttpMethod.Get, ncrCredentials, "");
        // Reads the same order endpoint as the polling loop, but sends no log events.
        var result = await send<NCROrderRequest>(request,"Read Order", logToGem: false);
        return result;

    }

    internal async Task<NCROrderRequest> OrderSubmit(NCRIntegrationConfiguration ncrCredentials, NCROrderRequest cart)
    {
        var baseUrl = $"{ncrCredentials.BaseUrl}/order/v3/orders/{cart.id}";
        var uri = new Uri(baseUrl);

        // The cart's id places it in the URL and it is also sent in the body; the reply then goes
        // through the same line validation as calculation.
        var result = await _sendRequest<NCROrderRequest>(uri, HttpMethod.Put, ncrCredentials, cart, "Submit Order");

        var errorMessage = ValidateOrderLinesresp(result.OrderLines);
        if (!string.IsNullOrEmpty(errorMessage))
        {
            result.ErrorDescription = errorMessage;
            result.Status = "Error";
        }
        return result;
    }

    /// <summary>
    /// For each line whose fulfillmentResult contains "Failed", appends the product id, description
    /// and note value of every note whose type contains "Failed", with no separators. Product 12,
    /// "Burger", note "out of stock" gives "12Burgerout of stock". A failed line with no notes adds
    /// nothing, and an empty result means no failures were found.
    /// </summary>
    private string ValidateOrderLinesresp(Orderline[] OrderLines)
    {
        List<Orderline> OrderLinesresp = OrderLines.Where(item => item.fulfillmentResult != null && item.fulfillmentResult.Contains("Failed")).ToList();
        StringBuilder errorMessage = new StringBuilder();
        foreach (var orderLine in OrderLinesresp)
        {
            if (orderLine.Notes != null)
            {
                var ValidatedOrderLineresp = orderLine.Notes.Where(Note => Note.type != null && Note.type.Contains("Failed")).ToList();

                foreach (var lineItemIssue in ValidatedOrderLineresp)
                {
                    errorMessage.Append($"{orderLine.ProductId.Value}");
                    errorMessage.Append($"{orderLine.Description}");
                    errorMessage.Append(lineItemIssue?.value);
                }
            }
        }
        return errorMessage.ToString();
    }
}
