/*
 * Handles order calls against Semnox, of which only card activation and card balance lookup are
 * implemented; every other operation throws NotSupportedException. Each implemented call builds a
 * fresh Semnox client from the POS configuration and authenticates before use. ActivateCard maps
 * each chosen product to exactly one Semnox product through the NCR product id stored in its
 * PosData. It then creates a transaction of AddProduct adjustments for the card, pays its net
 * amount, completes it, and reads the card balance back. GetCardDetails performs only the balance
 * read.
 */
using System;
using System.Threading.Tasks;
using Pos.Sdk.Protos;
using Pos.Sdk.ProxyIntegration;
using Pos.Interface.GEM;
using Microsoft.Extensions.Logging;
using PosProxy.Config.Protos;
using Pos.Sdk;
using System.Collections.Generic;
using System.Linq;
using Pos.NCR.InStore.Core.Models;
using System.Text.Json;
using Semnox.Sdk.Models;
using Semnox.Sdk;
using Pos.EvraVik.Core.Models;

namespace Pos.EvraVik.Core.ProxyIntegration
{
    public class EvraVikProxyOrderIntegration : IOrderProxyIntegration
    {
        private readonly IPosEventWorker posEventWorker;
        /// <summary>
        /// The factory is kept alongside the typed logger created from it in the constructor.
        /// </summary>
        private readonly ILoggerFactory loggerFactory;
        private readonly ILogger<EvraVikProxyOrderIntegration> logger;

        public EvraVikProxyOrderIntegration(IPosEventWorker posEventWorker, ILoggerFactory loggerFactory)
        {
            this.posEventWorker = posEventWorker;
            this.loggerFactory = loggerFactory;
            this.logger = loggerFactory.CreateLogger<EvraVikProxyOrderIntegration>();
        }
        /// <summary>
        /// Returns null instead of throwing when PosData is not valid NcrPosdata JSON. This
        /// includes a JSON null: the null result makes the ProductId access throw, which the catch
        /// also handles. ActivateCard turns that null into an exception naming the item.
        /// </summary>
        private string GetNcrProductId(ProductChoice item)
        {
            try
            {
                return (JsonSerializer.Deserialize<NcrPosdata>(item.PosData)).ProductId;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Error deserializing NcrPosdata");
                return null;
            }
        
           
        }
        public async Task<ActivateCardReply> ActivateCard(string cardNumber, IEnumerable<ProductChoice> items, IEnumerable<OrderPayment> payments, ProxyConfiguration config, string sessionId)
        {
            // Rejects a null or empty item list before any network call, so no login or
            // transaction happens for an empty activation.
            if (items == null || items.Count() == 0)
            {
                throw new Exception("No products to add to card");
            }
            var integrationConfig = config.PosConfig.ToObject<EvraVikIntegrationConfiguration>();
            var client = new SemnoxClient(new SemnoxApiConfig
            {
                BaseUrl = integrationConfig.SemnoxBaseAPIURL,
                LoginId = integrationConfig.SemnoxLoginID,
                Password = integrationConfig.SemnoxPassword,
                PosMachineName = integrationConfig.SemnoxPosMachineName
            });
            var authenticatedClient = await client.AuthenticateAsync();
            var adjustments = new List<AdjustmentDTO>();
            foreach (var item in items)
            {
                var productExternalid = GetNcrProductId(item);
                if (productExternalid == null)
                {
                    throw new Exception($"No NCR product id found in PosData for item {item.ItemId}");
                }
                // The lookup must yield exactly one Semnox product. Zero or several matches abort
                // the whole activation before any transaction is created.
                var products = await authenticatedClient.GetProductsByExternalId(productExternalid);
                if (products.Count() == 0)
                {
                    throw new Exception($"No product found in Semnox for external id {item.ItemId}");
                }
                else if (products.Count() > 1)
                {
                    throw new Exception($"Multiple products found in Semnox for external id {item.ItemId}");
                }
                var product = products.First();

                // Each item becomes one AddProduct adjustment tied to the card. It carries the
                // Semnox product id converted to int and the requested quantity, so two items give
                // two adjustments in item order.
                adjustments.Add(
                    new AdjustmentDTO()
                    {
                        Type = "AddProduct",
                        ProductName = "",
                        ProductId = Convert.ToInt32(product.ProductId),
                        ProductReference = "",
                        Quantity = item.Quantity,
                        CardNumber = cardNumber,
                    });
            }
            // The transaction is sent with id -1, no payments and a net amount of zero. The amount
            // actually charged is taken from the response, not from this request.
            var transactionData = new SemnoxTransaction
            {
                Type = "Create",
                TransactionTime = "",
                LoyaltyCardNumber = "",
                Operators = new OperatorDTO
                {
                    LoginId = integrationConfig.SemnoxLoginID,
                    SiteId = -1,
                    PosMachine = integrationConfig.SemnoxPosMachineName,
                },
                Payments = new List<PaymentDTO>(),
                Adjustments = adjustments,
                Id = -1,
                TaxRates = new List<object>(), // Placeholder for TaxRates
                Discounts = new List<object>(), // Placeholder for Discount
                NetAmount = 0m,
                ExternalReference = "",
                ReferenceId = "",
            };
            var transactionResponse = await authenticatedClient.CreateTransaction(transactionData);
            // A response without an id stops the flow here, before any payment is attempted.
            if (!(transactionResponse.Id.HasValue))
            {
                throw new Exception("Transaction creation failed");
            }
            var transactionId = transactionResponse.Id.GetValueOrDefault();
            // A single Cash payment covers exactly the net amount in the creation response; for
            // example, a reported 25.00 is paid as 25.00. If that amount is absent, reading Value
            // throws.
            var paymentRequest = new PaymentDTO
            {
                Type = "Cash",
                Amount = transactionResponse.NetAmount.Value,
                PaymentId = -1,
                PaymentDate = "",
                Remarks = "payment succesful"
            };
            // The payment is added before the transaction is completed. The card balance is read
            // only after completion.
            await authenticatedClient.AddPaymentToTransaction(transactionId, paymentRequest);
            await authenticatedClient.CompleteTransaction(transactionId);
            var cardDetails = await authenticatedClient.GetCardBalance(cardNumber);
            // The balance fields are cast to int, which drops any fraction; for example, 12.75
            // becomes 12. If the balance lookup returns null, the text fields become empty strings
            // and the balances become 0.
            return new ActivateCardReply()
            {
                TransactionId = transactionResponse.Id!.ToString() ?? "",
                CardDetails = new GetCardDetailsReply
                {
                    CardId = cardDetails?.CardId.ToString() ?? "",
                    CustomerName = cardDetails?.CustomerName ?? "",
                    CardNumber = cardDetails?.TagNumber ?? "",
                    CustomerId = cardDetails?.CustomerId.ToString() ?? "",
                    TotalBalance = (int)(cardDetails?.TotalCreditPlusBalance ?? 0),

                    TotalTimeBalance = (int)(cardDetails?.TotalTimeBalance ?? 0),

                    TotalGamesBalance = (int)(cardDetails?.TotalCreditsBalance ?? 0),
                }
            };
        }

        /// <summary>
        /// Requires a non-blank card number. After logging in, it maps the Semnox balance the same
        /// way ActivateCard does, with the same null and truncation behaviour.
        /// </summary>
        public async Task<GetCardDetailsReply> GetCardDetails(GetCardDetailsRequest request, ProxyConfiguration config, string sessionId)
        {
            if (string.IsNullOrWhiteSpace(request.CardNumber))
            {
                throw new Exception("Card number is required");
            }
            var integrationConfig = config.PosConfig.ToObject<EvraVikIntegrationConfiguration>();
            var client = new SemnoxClient(new SemnoxApiConfig { BaseUrl = integrationConfig.SemnoxBaseAPIURL, LoginId = integrationConfig.SemnoxLoginID, Password = integrationConfig.SemnoxPassword, PosMachineName = integrationConfig.SemnoxPosMachineName });
            var authenticatedClient = await client.AuthenticateAsync();
            var cardDetails = await authenticatedClient.GetCardBalance(request.CardNumber);
            return new GetCardDetailsReply
            {
                CardId = cardDetails?.CardId.ToString() ?? "",
                CustomerName = cardDetails?.CustomerName ?? "",
                CardNumber = cardDetails?.TagNumber ?? "",
                CustomerId = cardDetails?.CustomerId.ToString() ?? "",
                TotalBalance = (int)(cardDetails?.TotalCreditPlusBalance ?? 0),

                TotalTimeBalance = (int)(cardDetails?.TotalTimeBalance ?? 0),

                TotalGamesBalance = (int)(cardDetails?.TotalCreditsBalance ?? 0),
            };
        }

        /// <summary>
        /// The remaining order operations are not provided by this integration and fail immediately
        /// when called.
        /// </summary>
        public Task<GetOpenOrdersReply> GetOpenOrders(ProxyConfiguration config, string sessionId)
        {
            throw new NotSupportedException();
        }

        public async Task<PayForOrderReply> PayForOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
        {
            throw new NotSupportedException();
        }

        public Task<UpdateOrderReply> UpdateOrder(string orderId, PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, ProxyConfiguration integrationConfig, string sessionId)
        {
            throw new NotSupportedException();
        }

        public Task<InitiateOrderReply> InitiateOrder(PosIntegrationConfig integrationConfig, string sessionId)
        {
            throw new NotSupportedException();
        }

        public async Task<ValidateOrderReply> ValidateOrder(PosOrder order, OrderIdentity identity, ProxyConfiguration config, IEnumerable<OrderDiscount> discounts, string sessionId)
        {
            throw new NotSupportedException();
        }
    }
}
