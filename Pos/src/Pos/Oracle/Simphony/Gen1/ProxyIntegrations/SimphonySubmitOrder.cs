/*
 * Posts a paid order to the Simphony POS over its SOAP API and returns the check number the POS
 * assigns. For each call, SubmitOrder maps items, discounts, a tip service charge and a tender
 * through SimphonyOrderMapper. The first call opens a new check with PostTransactionEx, and the
 * check number and sequence it returns are carried into AddToExistingCheckEx calls that add each
 * later payment to that same check. Each request and response is reported through the event worker
 * under the caller's session id. Failures inside the SOAP block are logged there at Error level
 * and rethrown as an SdkException whose message is JSON holding the request, response and
 * exception.
 */
using Pos.Common.Services;
using Pos.Sdk;
using Pos.Sdk.Exceptions;
using Pos.Sdk.ProxyIntegration;
using Pos.Sdk.Protos;
using System.ServiceModel;
using static Pos.Interface.GEM.PosEvents;
using System.Net.Http.Headers;
using System.Net;
using Pos.Oracle.Simphony.Gen1.ProxyIntegrations.Order;
using SimphonyPosApiWeb;
using Google.Protobuf;
using Newtonsoft.Json;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations;
public class SimphonySubmitOrder
{

    /// <summary>
    /// Supplies the employee number, revenue center and the settings SimphonyConnection uses to
    /// build the SOAP client.
    /// </summary>
    private readonly SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration;
    private readonly Interface.GEM.IPosEventWorker _posEventWorker;
    /// <summary>
    /// Prefixed to the title of every event sent from this class.
    /// </summary>
    private string Prefix = "Simphony Gen1";
    public SimphonySubmitOrder(SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration, Interface.GEM.IPosEventWorker posEventWorker)
    {

        this.SimphonyIntegrationConfiguration = SimphonyIntegrationConfiguration;
        _posEventWorker = posEventWorker;
    }

    /// <summary>
    /// Builds the check ID text: the mapped full name, else the phone, else the email, with any
    /// order token placed in front. Example: no full name, phone "12345", token "A7" gives
    /// "A7-12345"; with a token only it is "A7". With none of these values set, the result may be
    /// null or empty.
    /// </summary>
    public string GetCheckNum(OrderIdentity orderIdentity)
    {
        // The null-conditional turns a null mapping result into a null name, so the phone and
        // email fallbacks below are tried.
        var checkNum = CustomerIdentityMapper.MapCustomerIdentity(orderIdentity.Name, orderIdentity.TableTent, orderIdentity.TableTentFieldMapping, false, false)?.FullName;

        if (string.IsNullOrEmpty(checkNum))
        {
            checkNum = orderIdentity?.Phone;
        }
        if (string.IsNullOrEmpty(checkNum))
        {
            checkNum = orderIdentity?.Email;
        }
        // The token always leads, and a dash is added only when some other part was found.
        if (!string.IsNullOrEmpty(orderIdentity?.OrderToken))
        {
            checkNum = orderIdentity?.OrderToken + (string.IsNullOrEmpty(checkNum) ? "" : ("-" + checkNum));
        }
        return checkNum;
    }

    /// <summary>
    /// Returns the POS check number as text. With no payments, the order is posted once with a zero
    /// tip. Otherwise, one SOAP call is made per payment, and the method stops early once the POS
    /// reports nothing left to pay. Payments must not be null, because Any() is called on it
    /// directly.
    /// </summary>
    public async Task<string> SubmitOrder(PosOrder order, OrderTip tip, OrderIdentity identity, IEnumerable<OrderPayment> payments, IEnumerable<OrderDiscount> discounts, string sessionId)
    {
        // Zero in both fields means no check has been opened yet. Each branch below tests this to
        // choose between opening a check and adding to one, and each response overwrites both
        // fields.
        int checkNum = 0;
        int chekSeq = 0;

        // No payments: the order is still sent to open a check, using a null payment with the
        // order's default tender and a zero service charge. If the total due afterwards is not
        // zero, the loop below runs no passes and the new check number is returned.
        if (!payments.Any())
        {
            #region Payment zero when they are presetting tips
            // int.Parse throws a FormatException for a non-numeric ExternalOrderType. It runs
            // before the try block, so that exception is not wrapped in an SdkException.
            var guestCheck = new SimphonyPosApi_GuestCheck
            {
                CheckOrderType = int.Parse(order.ExternalOrderType),
                CheckEmployeeObjectNum = this.SimphonyIntegrationConfiguration.ApiEmployeeNumber,
                CheckRevenueCenterID = this.SimphonyIntegrationConfiguration.RevenueCenterCodeRvc,
                CheckID = GetCheckNum(identity),
                PCheckInfoLines = new string[] { },
                CheckNum = checkNum,
                CheckSeq = chekSeq

            };
            var combomenuItem = Array.Empty<SimphonyPosApi_ComboMeal>(); // no combo - all normal menu items

            var simphonyOrderMapper = new SimphonyOrderMapper(SimphonyIntegrationConfiguration);
            var menuItem = simphonyOrderMapper.MapMenuItems(order.Items);
            var discountItem = simphonyOrderMapper.MapOrderDiscounts(discounts, order.Rewards);
            // FirstOrDefault of an empty sequence is null, so the mapper receives no payment, only
            // order.DefaultPaymentTender.
            var simphonyPosApiTmedDetailItemEx = simphonyOrderMapper.MapPayments(payments?.FirstOrDefault(), order.DefaultPaymentTender);
            // Sent empty; the pTotalsResponse of the response carries the operational result and
            // total due read below.
            var totalsResponse = new SimphonyPosApi_TotalsResponse();
            var serviceChargeItem = simphonyOrderMapper.MapTip(0, tip?.Tender);
            // Arguments in order: an empty vendor code, the check, items, combos, service charge,
            // discount, tender, totals, and empty print line and voucher arrays.
            var request = new PostTransactionExRequest(string.Empty, guestCheck, menuItem, combomenuItem, serviceChargeItem, discountItem, simphonyPosApiTmedDetailItemEx, totalsResponse, Array.Empty<string>(), Array.Empty<string>());
            PostTransactionExResponse response = null;

            try
            {
                // A new SOAP client is built for every call and disposed when the using block
                // ends.
                using (SimphonyPosAPIWebSoapClient soapClient = (new SimphonyConnection()).GetSimphonySoapClient(this.SimphonyIntegrationConfiguration))
                {
                    // Always true here, since both values are still zero at this point.
                    if (checkNum == 0 && chekSeq == 0)
                    {
                        // Snapshot of the outgoing request, including the endpoint URI, sent as
                        // the request event.
                        var requestDetails = new
                        {
                            EndPoint = soapClient.Endpoint.Address.Uri.ToString(),
                            VendorCode = request.vendorCode,
                            PGuestCheck = request.pGuestCheck,
                            PpMenuItems = request.ppMenuItems,
                            PpComboMeals = request.ppComboMeals,
                            PServiceChg = request.pServiceChg,
                            PSubTotalDiscount = request.pSubTotalDiscount,
                            PTmedDetail = request.pTmedDetail,
                            PTotalsResponse = request.pTotalsResponse,
                            PpCheckPrintLines = request.ppCheckPrintLines,
                            PpVoucherOutput = request.ppVoucherOutput
                        };
                        await _posEventWorker.Send("", "", new Generic("Order Submit", "Request", requestDetails, $"{Prefix} - Order Submit Request", sessionId));
                        response = await soapClient.PostTransactionExAsync(request);
                        Serilog.Log.Logger.TryDebug("[POS RAW]PostTransactionExAsync response", response);


                        // A failed operational result becomes an SdkException. The general catch
                        // below catches it again and rewraps it with the request and response.
                        if (!response.pTotalsResponse.OperationalResult.Success)
                        {
                            throw new SdkException(response.pTotalsResponse.OperationalResult.ErrorMessage);
                        }

                        // If sending the structured response event throws, the response is sent
                        // again as a JSON string instead, so a reporting failure does not abort an
                        // order that was already posted.
                        try
                        {
                            var responseDetails = new
                            {
                                PGuestCheck = response.pGuestCheck,
                                PpMenuItems = response.ppMenuItems,
                                PpComboMeals = response.ppComboMeals,
                                PServiceChg = response.pServiceChg,
                                PSubTotalDiscount = response.pSubTotalDiscount,
                                PTmedDetail = response.pTmedDetail,
                                PTotalsResponse = response.pTotalsResponse,
                                PpCheckPrintLines = response.ppCheckPrintLines,
                                PpVoucherOutput = response.ppVoucherOutput
                            };
                            await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", responseDetails, $"{Prefix} - Order Submit Response Success", sessionId));
                        }
                        catch (Exception ex)
                        {
                            await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", JsonConvert.SerializeObject(response), $"{Prefix} - Order Submit Response Success", sessionId));
                        }

                        // Check number and sequence from the POS, needed to attach any later
                        // payment to this check.
                        checkNum = response.pGuestCheck.CheckNum;
                        chekSeq = response.pGuestCheck.CheckSeq;
                        // TotalsTotalDue is text. "0.00" parses to 0, and the method returns at
                        // once. A nonzero or unparsable value falls through instead.
                        if (decimal.TryParse(response.pTotalsResponse.TotalsTotalDue, out var totalsTotalDue))
                        {
                            if (totalsTotalDue == 0)
                            {
                                return checkNum.ToString();
                            }
                        }
                        
                    }
                    
                }
            }
            catch (CommunicationException communicationException)
            {
                // CommunicationException is the WCF error for transport or service faults. The
                // response is still null if the call never returned.
                await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", JsonConvert.SerializeObject(new
                {
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,
                    CommunicationException = communicationException,
                }), $"{Prefix} - Order Submit Response Error", sessionId, Interface.GEM.EventLogLevel.Error));
                throw new SdkException(JsonConvert.SerializeObject(new
                {
                    Message = $"Could not send order to POS as it maybe offline.",
                    CommunicationException = communicationException,
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,
                }));
            }
            catch (Exception ex)
            {
                // Catches every other failure, including the SdkException raised for an
                // unsuccessful operational result.
                await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", JsonConvert.SerializeObject(new
                {
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,
                    Exception = ex,
                }), $"{Prefix} - Order Submit Response Error", sessionId, Interface.GEM.EventLogLevel.Error));
                throw new SdkException(JsonConvert.SerializeObject(new
                {
                    Message = $"{ex.Message}",
                    Exception = ex,
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,

                })); // Rethrow the exception to be handled upstream
            }
            #endregion

        }

        // Payments are sent one at a time in enumeration order. Example with two payments: the
        // first pass opens the check with all items, discounts, the first tender and its tip. If
        // the total due is then nonzero, the second pass adds only the second tender and tip to
        // the returned check.
        foreach (var payment in payments)
        {
            #region Payments Loop
            // CheckNum and CheckSeq come from the previous pass, so passes after the first point
            // at the check already opened.
            var guestCheck = new SimphonyPosApi_GuestCheck
            {
                CheckOrderType = int.Parse(order.ExternalOrderType),
                CheckEmployeeObjectNum = this.SimphonyIntegrationConfiguration.ApiEmployeeNumber,
                CheckRevenueCenterID = this.SimphonyIntegrationConfiguration.RevenueCenterCodeRvc,
                CheckID = GetCheckNum(identity),
                PCheckInfoLines = new string[] { },
                CheckNum = checkNum,
                CheckSeq = chekSeq

            };
            var combomenuItem = Array.Empty<SimphonyPosApi_ComboMeal>(); // no combo - all normal menu items

            var simphonyOrderMapper = new SimphonyOrderMapper(SimphonyIntegrationConfiguration);
            // Items and discounts are mapped on every pass, but only the opening PostTransactionEx
            // request sends them.
            var menuItem = simphonyOrderMapper.MapMenuItems(order.Items);
            var discountItem = simphonyOrderMapper.MapOrderDiscounts(discounts, order.Rewards);
            // The tender comes from this payment alone, with the order's default tender passed
            // alongside.
            var simphonyPosApiTmedDetailItemEx = simphonyOrderMapper.MapPayments(payment, order.DefaultPaymentTender);
            // Each payment carries its own tip as the service charge, using the tender from the
            // order-level tip when one is given.
            var serviceChargeItem = simphonyOrderMapper.MapTip(payment.Tip, tip?.Tender);
            var request = new PostTransactionExRequest(string.Empty, guestCheck, menuItem, combomenuItem, serviceChargeItem, discountItem, simphonyPosApiTmedDetailItemEx, new SimphonyPosApi_TotalsResponse(), Array.Empty<string>(), Array.Empty<string>());
            PostTransactionExResponse response = null;

            try
            {
                using (SimphonyPosAPIWebSoapClient soapClient = (new SimphonyConnection()).GetSimphonySoapClient(this.SimphonyIntegrationConfiguration))
                {
                    // True only on the first pass, because the opening response sets checkNum and
                    // chekSeq.
                    if (checkNum == 0 && chekSeq == 0)
                    {
                        var requestDetails = new
                        {
                            EndPoint = soapClient.Endpoint.Address.Uri.ToString(),
                            VendorCode = request.vendorCode,
                            PGuestCheck = request.pGuestCheck,
                            PpMenuItems = request.ppMenuItems,
                            PpComboMeals = request.ppComboMeals,
                            PServiceChg = request.pServiceChg,
                            PSubTotalDiscount = request.pSubTotalDiscount,
                            PTmedDetail = request.pTmedDetail,
                            PTotalsResponse = request.pTotalsResponse,
                            PpCheckPrintLines = request.ppCheckPrintLines,
                            PpVoucherOutput = request.ppVoucherOutput
                        };
                        await _posEventWorker.Send("", "", new Generic("Order Submit", "Request", requestDetails, $"{Prefix} - Order Submit Request", sessionId));
                        response = await soapClient.PostTransactionExAsync(request);
                        Serilog.Log.Logger.TryDebug("[POS RAW]PostTransactionExAsync response", response);

                        if (!response.pTotalsResponse.OperationalResult.Success)
                        {
                            throw new SdkException(response.pTotalsResponse.OperationalResult.ErrorMessage);
                        }

                        try
                        {
                            var responseDetails = new
                            {
                                PGuestCheck = response.pGuestCheck,
                                PpMenuItems = response.ppMenuItems,
                                PpComboMeals = response.ppComboMeals,
                                PServiceChg = response.pServiceChg,
                                PSubTotalDiscount = response.pSubTotalDiscount,
                                PTmedDetail = response.pTmedDetail,
                                PTotalsResponse = response.pTotalsResponse,
                                PpCheckPrintLines = response.ppCheckPrintLines,
                                PpVoucherOutput = response.ppVoucherOutput
                            };
                            await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", responseDetails, $"{Prefix} - Order Submit Response Success", sessionId));
                        }
                        catch (Exception ex)
                        {
                            await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", JsonConvert.SerializeObject(response), $"{Prefix} - Order Submit Response Success", sessionId));
                        }

                        checkNum = response.pGuestCheck.CheckNum;
                        chekSeq = response.pGuestCheck.CheckSeq;
                        // Same early exit as above: a zero total due after opening the check ends
                        // the method without sending the remaining payments.
                        if (decimal.TryParse(response.pTotalsResponse.TotalsTotalDue, out var totalsTotalDue))
                        {
                            if (totalsTotalDue == 0)
                            {
                                return checkNum.ToString();
                            }
                        }
                    }
                    else
                    {
                        // Adds to the existing check with empty menu items, empty combos and an
                        // empty discount, so items and discounts are posted only once. Only this
                        // payment's service charge and tender are sent.
                        var addToExistingCheckExRequest = new AddToExistingCheckExRequest(
                            string.Empty,
                            guestCheck,
                            Array.Empty<SimphonyPosApi_MenuItem>(),
                            Array.Empty<SimphonyPosApi_ComboMeal>(),
                            serviceChargeItem,
                             new SimphonyPosApi_Discount(),
                            simphonyPosApiTmedDetailItemEx,
                            new SimphonyPosApi_TotalsResponse(),
                            Array.Empty<string>(),
                            Array.Empty<string>());
                        var requestDetails = new
                        {
                            EndPoint = soapClient.Endpoint.Address.Uri.ToString(),
                            VendorCode = addToExistingCheckExRequest.vendorCode,
                            PGuestCheck = addToExistingCheckExRequest.pGuestCheck,
                            PpMenuItems = addToExistingCheckExRequest.ppMenuItems,
                            PpComboMeals = addToExistingCheckExRequest.ppComboMeals,
                            PServiceChg = addToExistingCheckExRequest.pServiceChg,
                            PSubTotalDiscount = addToExistingCheckExRequest.pSubTotalDiscount,
                            PTmedDetail = addToExistingCheckExRequest.pTmedDetail,
                            PTotalsResponse = addToExistingCheckExRequest.pTotalsResponse,
                            PpCheckPrintLines = addToExistingCheckExRequest.ppCheckPrintLines,
                            PpVoucherOutput = addToExistingCheckExRequest.ppVoucherOutput
                        };

                        // Reported under "Order Submit Existing" so these calls can be told apart
                        // from the opening post.
                        await _posEventWorker.Send("", "", new Generic("Order Submit Existing", "Request", requestDetails, $"{Prefix} - Order Submit Request", sessionId));
                        var checkExResponse = await soapClient.AddToExistingCheckExAsync(addToExistingCheckExRequest);
                        Serilog.Log.Logger.TryDebug("[POS RAW]AddToExistingCheckExAsync response", checkExResponse);

                        // An unsuccessful add is raised the same way as a failed post and
                        // rewrapped by the general catch.
                        if (!checkExResponse.pTotalsResponse.OperationalResult.Success)
                        {
                            throw new SdkException(checkExResponse.pTotalsResponse.OperationalResult.ErrorMessage);
                        }

                        try
                        {
                            var responseDetails = new
                            {
                                PGuestCheck = checkExResponse.pGuestCheck,
                                PpMenuItems = checkExResponse.ppMenuItems,
                                PpComboMeals = checkExResponse.ppComboMeals,
                                PServiceChg = checkExResponse.pServiceChg,
                                PSubTotalDiscount = checkExResponse.pSubTotalDiscount,
                                PTmedDetail = checkExResponse.pTmedDetail,
                                PTotalsResponse = checkExResponse.pTotalsResponse,
                                PpCheckPrintLines = checkExResponse.ppCheckPrintLines,
                                PpVoucherOutput = checkExResponse.ppVoucherOutput
                            };
                            await _posEventWorker.Send("", "", new Generic("Order Submit Existing",
                                "Response", responseDetails, $"{Prefix} - Order Submit Response Success", sessionId));
                        }
                        catch (Exception ex)
                        {
                            await _posEventWorker.Send("", "", new Generic("Order Submit Existing", "Response", JsonConvert.SerializeObject(checkExResponse), $"{Prefix} - Order Submit Response Success", sessionId));
                        }

                        // Carried into the next pass. No total-due check is made here, so every
                        // remaining payment is still sent.
                        checkNum = checkExResponse.pGuestCheck.CheckNum;
                        chekSeq = checkExResponse.pGuestCheck.CheckSeq;
                    }
                }
            }
            catch (CommunicationException communicationException)
            {
                // Same handling as the branch above. The loop stops at the first failing payment,
                // and no later payment is sent.
                await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", JsonConvert.SerializeObject(new
                {
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,
                    CommunicationException = communicationException,
                }), $"{Prefix} - Order Submit Response Error", sessionId, Interface.GEM.EventLogLevel.Error));
                throw new SdkException(JsonConvert.SerializeObject(new
                {
                    Message = $"Could not send order to POS as it maybe offline.",
                    CommunicationException = communicationException,
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,
                }));
            }
            catch (Exception ex)
            {
                // Also receives the SdkException thrown for an unsuccessful add-to-check result.
                await _posEventWorker.Send("", "", new Generic("Order Submit", "Response", JsonConvert.SerializeObject(new
                {
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,
                    Exception = ex,
                }), $"{Prefix} - Order Submit Response Error", sessionId, Interface.GEM.EventLogLevel.Error));
                throw new SdkException(JsonConvert.SerializeObject(new
                {
                    Message = $"{ex.Message}",
                    Exception = ex,
                    PostTransactionExRequest = request,
                    PostTransactionExResponse = response,

                })); // Rethrow the exception to be handled upstream
            }
        }
        #endregion

        // The check number from the last successful response, as text.
        return checkNum.ToString();
    }
}
