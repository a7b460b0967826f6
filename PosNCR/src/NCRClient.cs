/*
 * Wraps the remote menu, order and item-availability endpoints behind signed HTTP calls. Every
 * request is built by createRequest, which adds unit headers, a date header and an HMAC-SHA512
 * authorization from CreateHMAC, and is sent by send, which deserializes JSON and rewraps any
 * failure as SdkException. Menus load in two steps: list them, pick one in ReadMenuDetail, then
 * fetch its details by id. Order creation and submission poll the order until it settles, then
 * scan its lines for failed fulfillment notes.
 */
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using Pos.NCR.Models;
using Newtonsoft.Json;
using System.Text.Json;
using Pos.Sdk.Exceptions;

namespace Pos.NCR
{
    internal class NCRClient
    {
        private readonly HttpClient _httpClient;
        /// <summary>
        /// Accepted states that end polling; any other status keeps SendOrderCalculate and
        /// OrderSubmit polling unless it contains "Error" or equals "Canceled". Matching is exact
        /// and case-sensitive.
        /// </summary>
        private string[] VALID_ORDER_STATES;

        /// <summary>
        /// Delay in milliseconds between status polls. No retry cap applies, so polling lasts until
        /// the status is in the list, contains "Error" or is "Canceled".
        /// </summary>
        private const int NCR_ORDER_STATUS_POLLING_DELAY = 200;

        public NCRClient(IHttpClientFactory httpClientFactory)
        {
            _httpClient = httpClientFactory.CreateClient();
            VALID_ORDER_STATES = new string[] { "Validated", "InFulfillment", "ReceivedForFulfillment", "ReadyForPickup", "InTransit", "Finished" };
        }

        /// <summary>
        /// Lists the available menus with a GET and returns the response's content list, which
        /// ReadMenuDetail then searches.
        /// </summary>
        internal async Task<List<NCRMenuContentRoot>> ReadMenu(NCRIntegrationConfiguration ncrCredentials)
        {
            var requestUrl = new Uri($"{ncrCredentials.BaseUrl}/menu/v1/menus");
            using var request = createRequest(requestUrl, HttpMethod.Get, ncrCredentials, "");

            var resp = await send<NCRMenuRoot>(request);

            var menu = resp.Content;

            return menu;
        }

        /// <summary>
        /// Fetches the full details of one menu, placing the given id in the menu-details path.
        /// </summary>
        internal async Task<NCRMenuDetailsRoot?> ReadMenu(NCRIntegrationConfiguration ncrCredentials, string MenuId)
        {
            var requestUrl = new Uri($"{ncrCredentials.BaseUrl}/menu/v1/menu-details/{MenuId}");
            using var request = createRequest(requestUrl, HttpMethod.Get, ncrCredentials, "");

            var resp = await send<NCRMenuDetailsRoot>(request);

            return resp;


        }


        /// <summary>
        /// Picks the menu whose Name equals MenuName exactly when MenuName is non-empty, otherwise
        /// the first listed menu, then loads its details. With no match or an empty list it throws,
        /// reporting the configured name and the number of menus found.
        /// </summary>
        internal async Task<NCRMenuDetailsRoot?> ReadMenuDetail(NCRIntegrationConfiguration ncrConfig, List<NCRMenuContentRoot> nCRMenuContentRoots)
        {
            var menu = ncrConfig.IsMenuNameDefined() ? nCRMenuContentRoots.FirstOrDefault(x => x.Name == ncrConfig.MenuName) : nCRMenuContentRoots.FirstOrDefault();

            if (menu is null)
            {
                throw new EldatecNCRException($"Unable to read read NCR menu details. Configured Menu Name: {ncrConfig.MenuName}, {nCRMenuContentRoots.Count} menus found, please configure.");
            }

            return await ReadMenu(ncrConfig, menu.Id);
        }


        /// <summary>
        /// Deletes the item-availability subscription of the configured enterprise unit and returns
        /// the deserialized reply as is.
        /// </summary>
        internal async Task<dynamic> UnSubscribeItemAvailabilityWebhook(NCRIntegrationConfiguration ncrCredentials)
        {
            // The id is fixed per unit: for enterprise unit "U1" it is
            // ncr_item_change_event_subscription_U1_000.
            var subscriptionId = $"ncr_item_change_event_subscription_{ncrCredentials.EnterpriseUnit}_000";
            var requestUrl = new Uri($"{ncrCredentials.BaseUrl}/ias/v1/item-availability/subscriptions/{subscriptionId}");

            using var request = createRequest(requestUrl, HttpMethod.Delete, ncrCredentials, "");

            var resp = await send<dynamic>(request);

            return resp;
        }

        /// <summary>
        /// Creates an order by POSTing the cart. While the status isn't accepted, it waits one
        /// polling delay and re-reads the order by its returned id; an "Error" or "Canceled" status
        /// is returned at once, without line checks.
        /// </summary>
        internal async Task<NCROrderRequest> SendOrderCalculate(NCRIntegrationConfiguration ncrCredentials, NCROrderRequest cart)
        {
            var requestUrl = new Uri($"{ncrCredentials.BaseUrl}/order/v3/orders");

            var resp = await _sendRequest<NCROrderRequest>(requestUrl, HttpMethod.Post, ncrCredentials, cart);
            while (!VALID_ORDER_STATES.Contains(resp.Status))
            {
                await Task.Delay(NCR_ORDER_STATUS_POLLING_DELAY);
                requestUrl = new Uri($"{ncrCredentials.BaseUrl}/order/v3/orders/{resp.id}");

                using var request = createRequest(requestUrl, HttpMethod.Get, ncrCredentials, "");

                resp = await send<NCROrderRequest>(request);

                if (resp!.Status.Contains("Error") || resp.Status == "Canceled")
                {
                    return resp;
                }

            }

            // An accepted order can still carry failed lines; a non-empty summary downgrades the
            // status so callers see a single failure signal.
            var resultOrder = ValidateOrderLinesresp(resp.OrderLines);

            if (!string.IsNullOrEmpty(resultOrder))
            {
                resp.ErrorDescription = resultOrder;
                resp.Status = "Error";
            }

            return resp;
        }

        /// <summary>
        /// Requests cancellation with a PUT of a minimal order holding only the id and "Canceled";
        /// the reply is returned without polling or line checks.
        /// </summary>
        internal async Task<NCROrderRequest> OrderCanceled(NCRIntegrationConfiguration ncrCredentials, string OrderId)
        {

            NCROrderRequest cart = new NCROrderRequest
            {
                id = OrderId,
                Status = "Canceled",
            };

            var requestUrl = new Uri($"{ncrCredentials.BaseUrl}/order/v3/orders/{cart.id}");

            var resp = await _sendRequest<NCROrderRequest>(requestUrl, HttpMethod.Put, ncrCredentials, cart);
            return resp;
        }

        /// <summary>
        /// Submits an existing order with a PUT of the whole cart to its id, then polls and checks
        /// lines as SendOrderCalculate does.
        /// </summary>
        internal async Task<NCROrderRequest?> OrderSubmit(NCRIntegrationConfiguration ncrCredentials, NCROrderRequest cart)
        {
            var requestUrl = new Uri($"{ncrCredentials.BaseUrl}/order/v3/orders/{cart.id}");

            var resp = await _sendRequest<NCROrderRequest>(requestUrl, HttpMethod.Put, ncrCredentials, cart);
            while (!VALID_ORDER_STATES.Contains(resp.Status))
            {
                await Task.Delay(NCR_ORDER_STATUS_POLLING_DELAY);
                requestUrl = new Uri($"{ncrCredentials.BaseUrl}/order/v3/orders/{resp.id}");

                using var request = createRequest(requestUrl, HttpMethod.Get, ncrCredentials, "");

                resp = await send<NCROrderRequest>(request);

                if (resp!.Status.Contains("Error") || resp.Status == "Canceled")
                {
                    return resp;
                }

            }

            var resultOrder = ValidateOrderLinesresp(resp.OrderLines);

            if (!string.IsNullOrEmpty(resultOrder))
            {
                resp.ErrorDescription = resultOrder;
                resp.Status = "Error";
            }

            return resp;
        }


        /// <summary>
        /// Collects order lines whose fulfillmentResult contains "Failed" and, from each, only
        /// notes whose type contains "Failed". Each such note appends product id, description and
        /// note value with no separators, so a line with two failed notes appears twice. An empty
        /// result means no failures.
        /// </summary>
        private string ValidateOrderLinesresp(Orderline[] OrderLines)
        {
            List<Orderline> failedFulfillmentResultItems = OrderLines
                                                .Where(item => item.fulfillmentResult != null && item.fulfillmentResult.Contains("Failed"))
                                                .ToList();


            var resultStr = new StringBuilder();

            foreach (var item in failedFulfillmentResultItems)
            {
                if (item.Notes != null)
                {
                    List<NCRNote> failedNoteTypeInNotes = item.Notes
                                .Where(Note => Note.type != null && Note.type.Contains("Failed")).ToList();

                    foreach (NCRNote Note in failedNoteTypeInNotes)
                    {
                        resultStr.Append($"{item.ProductId.Value}");
                        resultStr.Append($"{item.Description}");
                        resultStr.Append($"{Note?.value}");
                    }
                }
            }

            return resultStr.ToString();
        }

        /// <summary>
        /// Returns "sharedKey:" plus the Base64 HMAC-SHA512. The key is the secret key followed by
        /// the timestamp with ".000Z" appended, binding the signature to the second it was made.
        /// </summary>
        private static string CreateHMAC(string sharedKey, string secretKey, string date, string httpMethod, string requestURL, string contentType, string nepOrganization, string? contentMD5 = null, string? nepApplicationKey = null, string? nepCorrelationID = null, string? nepServiceVersion = null)
        {
            var uri = new Uri(requestURL);
            string pathAndQuery = uri.PathAndQuery;

            string dateStamp = date + ".000Z";

            var contentForSig = secretKey + dateStamp;

            // Example: a GET of /menu/v1/menus with content type application/json and organization
            // org1 signs "GET\n/menu/v1/menus\napplication/json\norg1"; empty optional fields add
            // no line, and the fixed order must be kept.
            var stringToSign = $"{httpMethod}\n{pathAndQuery}";
            if (!string.IsNullOrEmpty(contentType))
                stringToSign += $"\n{contentType}";
            if (!string.IsNullOrEmpty(contentMD5))
                stringToSign += $"\n{contentMD5}";
            if (!string.IsNullOrEmpty(nepApplicationKey))
                stringToSign += $"\n{nepApplicationKey}";
            if (!string.IsNullOrEmpty(nepCorrelationID))
                stringToSign += $"\n{nepCorrelationID}";
            if (!string.IsNullOrEmpty(nepOrganization))
                stringToSign += $"\n{nepOrganization}";
            if (!string.IsNullOrEmpty(nepServiceVersion))
                stringToSign += $"\n{nepServiceVersion}";

            var stringToSignBytes = Encoding.UTF8.GetBytes(stringToSign);
            var secretBytes = Encoding.UTF8.GetBytes(contentForSig);
            byte[] signatureBytes = null;
            using (var hmacSha512 = new HMACSHA512(secretBytes))
            {
                signatureBytes = hmacSha512.ComputeHash(stringToSignBytes);
            }

            var signature = sharedKey + ":" + Convert.ToBase64String(signatureBytes);

            return signature;

        }

        /// <summary>
        /// Sends a prepared request asking for JSON and deserializes the body into T with
        /// Newtonsoft. A 403 and other non-success statuses throw inside the try, so they, like
        /// transport and parse errors, leave as SdkException.
        /// </summary>
        private async Task<T?> send<T>(HttpRequestMessage request)
        {
            HttpResponseMessage? response = null;
            try
            {
                request.Headers.Accept.Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/json"));
                var result = await _httpClient!.SendAsync(request);
                if (result.StatusCode == System.Net.HttpStatusCode.Forbidden)
                {
                    throw new EldatecNCRException("Access Denied to NCR API");
                }
                var respContent = await result.Content.ReadAsStringAsync();
                if (!result.IsSuccessStatusCode)
                {
                    throw new Exception(respContent);
                }

                T? objResp = JsonConvert.DeserializeObject<T>(respContent ?? "{}");
                return objResp;
            }
            catch (Exception e)
            {
                // The message is JSON holding the caught exception plus the request method and
                // URI, so the original text, such as a failed response body, survives serialized.
                var eMessage = JsonConvert.SerializeObject(new { error = e, request = new { method = request.Method.Method, uri = request.RequestUri }, response = response });

                throw new SdkException(eMessage);
            }
        }

        /// <summary>
        /// Builds a signed request whose date header and signing timestamp come from the same
        /// UtcNow read. Only the URI's path and query are signed, so the host in BaseUrl doesn't
        /// affect the signature.
        /// </summary>
        private static HttpRequestMessage createRequest(Uri uri, HttpMethod method, NCRIntegrationConfiguration ncrCredentials, string body)
        {
            string content_type = "application/json";
            var httpContent = new StringContent(body, Encoding.UTF8, content_type);
            var request = new HttpRequestMessage(method, uri)
            {
                Content = httpContent
            };

            DateTime now = DateTime.UtcNow;
            // The RFC 1123 form is built by hand from the English day name. The format string uses
            // invariant-culture month names, so the current culture does not change "MMM".
            string date = (now.DayOfWeek.ToString().Substring(0, 3)) + ", " + now.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " GMT"; //Wed, 05 Feb 2020 11:05:39 GMT

            // This seconds-precision form, not the date header, keys the signature.
            var dateFormatted = now.ToString("yyyy-MM-ddTHH:mm:ss"); //2020-02-05T11:05:38

            string signature = CreateHMAC(ncrCredentials.SharedKey, ncrCredentials.SecretKey, dateFormatted, method.Method, uri.ToString(), content_type, ncrCredentials.Organization);

            request.Headers.Add("nep-organization", ncrCredentials.Organization);
            request.Headers.Add("nep-enterprise-unit", ncrCredentials.EnterpriseUnit);

            // StringContent sets "application/json; charset=utf-8"; replacing it leaves exactly
            // the content type that was signed.
            request.Content.Headers.Remove("Content-Type");

            request.Content.Headers.Add("Content-Type", content_type);

            request.Headers.Add("date", date);
            request.Headers.Add("authorization", $"AccessKey {signature}");

            return request;
        }

        /// <summary>
        /// Serializes a non-null body with Newtonsoft, then builds the signed request and sends it
        /// through send.
        /// </summary>
        private async Task<T?> _sendRequest<T>(Uri uri, HttpMethod method, NCRIntegrationConfiguration ncrCredentials, object? body)
        {
            string? cartJson = null;

            if (body != null)
            {
                cartJson = JsonConvert.SerializeObject(body);
            }

            var request = createRequest(uri, method, ncrCredentials, cartJson!);

            var resp = await send<T>(request);

            return resp;
        }

    }
}
