/*
 * Prices a POS order through the Simphony CalculateTransactionTotals SOAP call and turns the reply
 * into order totals in integer hundredths. CalculateOrder maps items and discounts with
 * SimphonyOrderMapper and sends the request with no combo meals and an empty service charge. It
 * reports the request and the response as events through the event worker, tagged with the session
 * id. Any failure inside the call, including a reply marked unsuccessful, is logged as an error
 * event. It is then rethrown as an SdkException whose message is JSON holding the request, the
 * response and the exception.
 */
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations.Order;
using Pos.Sdk.Exceptions;
using Pos.Sdk.Protos;
using SimphonyPosApiWeb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Serilog;
using Pos.Interface.GEM;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations
{
    public class SimphonyCalculateOrder
    {
        private readonly SimphonyIntegrationConfiguration simphonyIntegrationConfiguration;
        private readonly IPosEventWorker? _posEventWorker;
        public SimphonyCalculateOrder(SimphonyIntegrationConfiguration simphonyIntegrationConfiguration,IPosEventWorker posEventWorker)
        {
            this.simphonyIntegrationConfiguration = simphonyIntegrationConfiguration;
            _posEventWorker = posEventWorker;
        }

        /// <summary>
        /// Label prefixed to every event description this class sends.
        /// </summary>
        private string Prefix = $"Simphony Gen1";
        public async Task<(string, OrderTotalValues)> CalculateOrder(PosOrder order,
            IEnumerable<OrderDiscount> discounts, string sessionId)
        {
            var orderMapper = new SimphonyOrderMapper(simphonyIntegrationConfiguration);
            var menuItems = orderMapper.MapMenuItems(order.Items);
            // Combo meals are an empty array, and the service charge and totals response go out as
            // new empty objects; the totals are read from the reply's own pTotalsResponse.
            var comboMeals = new SimphonyPosApiWeb.SimphonyPosApi_ComboMeal[0];
            var discount = orderMapper.MapOrderDiscounts(discounts, order.Rewards);
            var serviceCharge = new SimphonyPosApiWeb.SimphonyPosApi_SvcCharge();
            var totalsResponse = new SimphonyPosApiWeb.SimphonyPosApi_TotalsResponse();

            var connection = new SimphonyConnection();
            // The SOAP client is disposed when the method returns or throws.
            using (var soapClient = connection.GetSimphonySoapClient(simphonyIntegrationConfiguration)) 
            { 
                var revenueCenter = simphonyIntegrationConfiguration.RevenueCenterCodeRvc;
                string OrderType = order.ExternalOrderType;
                var employeeCode = simphonyIntegrationConfiguration.ApiEmployeeNumber;

                // This check sits outside the try, so this SdkException reaches the caller as is,
                // without the JSON wrapping applied below.
                if (string.IsNullOrEmpty(OrderType))
                {
                    throw new SdkException("ExternalOrderType is required.");
                }

                // Declared outside the try so both catch blocks can include them; either stays
                // null if the failure comes before it is set.
                CalculateTransactionTotalsRequest calculateTransactionTotalsRequest = null;
                CalculateTransactionTotalsResponse calculateTransactionTotalsResponse = null;

                try
                {
                    // A non-numeric or out-of-range order type throws here and is wrapped by the
                    // general catch below.
                    short iOrderType = Int16.Parse(OrderType);
                    calculateTransactionTotalsRequest = new CalculateTransactionTotalsRequest(
                        string.Empty,
                        menuItems,
                        comboMeals,
                        serviceCharge,
                        discount,
                        revenueCenter,
                        iOrderType,
                        employeeCode,
                        totalsResponse
                    );
                    // The request fields plus the endpoint URI, sent as the request event.
                    var sendapidata = new
                    {
                        Endpoint = soapClient.Endpoint.Address.Uri.ToString(),
                        calculateTransactionTotalsRequest.vendorCode,
                        calculateTransactionTotalsRequest.ppMenuItems,
                        calculateTransactionTotalsRequest.ppComboMeals,
                        calculateTransactionTotalsRequest.pSvcCharge,
                        calculateTransactionTotalsRequest.pSubtotalDiscount,
                        calculateTransactionTotalsRequest.revenueCenter,
                        calculateTransactionTotalsRequest.orderType,
                        calculateTransactionTotalsRequest.employeeNumber,
                        calculateTransactionTotalsRequest.pTotalsResponse
                    };
                    await _posEventWorker.Send(string.Empty,string.Empty,new PosEvents.Generic("Order Validate","Request",sendapidata,$"{Prefix} - Order Validate Request",sessionId,EventLogLevel.Information));
                    
                    calculateTransactionTotalsResponse = await soapClient.CalculateTransactionTotalsAsync(calculateTransactionTotalsRequest);
                    Log.Logger.TryDebug("[POS RAW]CalculateTransactionTotalsAsync response", calculateTransactionTotalsResponse);
                    var pTotalsResponse = calculateTransactionTotalsResponse.pTotalsResponse;

                    // This SdkException is caught by the general catch below, so the caller
                    // receives it re-wrapped with the request and response in a JSON message.
                    if (pTotalsResponse.OperationalResult.Success == false)
                    {
                        throw new SdkException(pTotalsResponse.OperationalResult.ErrorMessage);
                    }
                    
                    // If sending the structured response event throws, the whole response is sent
                    // again as a JSON string, and the method goes on to compute totals.
                    try
                    {
                        var receivedapidata = new
                        {
                            calculateTransactionTotalsResponse.ppMenuItems,
                            calculateTransactionTotalsResponse.ppComboMeals,
                            calculateTransactionTotalsResponse.pSvcCharge,
                            calculateTransactionTotalsResponse.pSubtotalDiscount,
                            calculateTransactionTotalsResponse.pTotalsResponse
                        };
                        await _posEventWorker.Send(string.Empty,string.Empty,new PosEvents.Generic("Order Validate", "Response", receivedapidata, $"{Prefix} - Order Validate Response Success",sessionId,EventLogLevel.Information));
                    }
                    catch (Exception ex)
                    {
                        await _posEventWorker.Send(string.Empty,string.Empty,new PosEvents.Generic("Order Validate","Response",JsonConvert.SerializeObject(calculateTransactionTotalsResponse), $"{Prefix} - Order Validate Response Success",sessionId,EventLogLevel.Information));
                    }

                    // Line item discounts plus the subtotal discount, both in hundredths.
                    var totalDiscount = calculateTransactionTotalsResponse.TotalDiscountAsInt() + calculateTransactionTotalsResponse.TotalOrderDiscountAsInt();
                    var totalRewards = order.TotalRewardsAsInt();
                    // The discount is added back onto the returned subtotal. For example, subtotal
                    // "10.00" gives 1000, and a discount of 150 makes Subtotal 1150. With rewards
                    // of 200, Discounts is max(150 - 200, 0) = 0. The first tuple value is a new
                    // GUID written as 32 hex digits.
                    return (Guid.NewGuid().ToString("N"), new OrderTotalValues()
                    {
                        Subtotal = pTotalsResponse.TotalsSubTotal.ToInt() + totalDiscount,
                        Discounts = Math.Max(totalDiscount - totalRewards, 0),
                        Tax = pTotalsResponse.TotalsTaxTotals.ToInt(),
                        Total = pTotalsResponse.TotalsTotalDue.ToInt(),
                        Rewards = totalRewards,
                    });
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    // Communication failures are logged and rethrown with a message saying the POS
                    // may be offline.
                    var sendapidata = new
                    {
                        calculateTransactionTotalsRequest,
                        calculateTransactionTotalsResponse,
                        ExceptionMessage = ex
                    };
                    await _posEventWorker.Send(string.Empty,string.Empty,new PosEvents.Generic("Order Validate","Response",JsonConvert.SerializeObject(sendapidata),$"{Prefix} - Order Validate Response Error",sessionId,EventLogLevel.Error));
                    var communicationException = new
                    {
                        Message = "Could not send order to POS as it maybe offline.",
                        ExceptionMessage = ex,
                        calculateTransactionTotalsRequest,
                        calculateTransactionTotalsResponse
                    };
                    throw new SdkException(JsonConvert.SerializeObject(communicationException));
                }


                catch (Exception ex)
                {
                    // Any other failure, including the SdkException thrown inside the try, is
                    // logged and rethrown carrying its own message.
                    var sendapidata = new
                    {
                        calculateTransactionTotalsRequest,
                        calculateTransactionTotalsResponse,
                        ExceptionMessage = ex
                    };
                    await _posEventWorker.Send(string.Empty,string.Empty,new PosEvents.Generic("Order Validate","Response",JsonConvert.SerializeObject(sendapidata),$"{Prefix} - Order Validate Response Error",sessionId,EventLogLevel.Error));
                    var exception = new
                    {
                        Message = ex.Message,
                        ExceptionMessage = ex,
                        calculateTransactionTotalsRequest,
                        calculateTransactionTotalsResponse
                    };
                    throw new SdkException(JsonConvert.SerializeObject(exception));
               }
            }


        }





        /// <summary>
        /// Sums redeemed reward amounts, the same sum the TotalRewardsAsInt extension gives for a
        /// PosOrder.
        /// </summary>
        public static int CalculateTotalRewardsAsInt(IEnumerable<OrderReward> rewards)
        {
            return rewards.Sum(r => r.RedeemedAmount);
        }

    }

}
