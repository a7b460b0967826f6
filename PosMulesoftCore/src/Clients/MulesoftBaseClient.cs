/*
 * Sends authenticated JSON requests to a remote HTTP API and turns non-success responses into
 * OrderPosPassthroughException. CreateRequest builds each message with a bearer token, optional
 * org, location and revenue-center headers from the configuration, and a JSON body. SendRequest
 * sends that message through one shared HttpClient, retries server errors and deserializes the
 * reply into the caller's type. SendPosCheckRequest builds the same headers inline, only reports
 * success, and maps 404 and 403 to fixed messages.
 */
using Eldatec.Pos.Data.Exceptions;
using Newtonsoft.Json;
using Pos.Interface.GEM;
using Pos.Mulesoft.Core.Models;
using PosProxy.Config.Protos;
using System.Net;
using System.Net.Http.Headers;
using System.Text;

namespace Pos.Mulesoft.Core.Clients
{
    public class MulesoftBaseClient
    {
        private IPosEventWorker _eventWorker;
        /// <summary>
        /// Create a new HttpClient and add it to the client constructor to
        /// configure the socket handler
        /// </summary>
        private readonly HttpClient _httpClient;

        /// <summary>
        /// The client owns a single HttpClient created here and reused for every call made through
        /// this instance.
        /// </summary>
        public MulesoftBaseClient(IPosEventWorker eventWorker)
        {
            _eventWorker = eventWorker;
            _httpClient = new HttpClient(new HttpClientHandler());

        }

        /// <summary>
        /// Builds a string of decimal digits only, each drawn independently, so length 4 yields
        /// four digits such as "0371" and length 0 yields an empty string.
        /// </summary>
        internal static string RandomString(int length)
        {
            var random = new Random();
            var result = new StringBuilder();
            const string chars = "0123456789";

            for (int i = 0; i < length; i++)
            {
                var ch = chars[random.Next(0, chars.Length)];
                result.Append(ch);
            }

            return result.ToString();
        }

        internal async Task<T> SendRequest<T>(
            HttpMethod method,
            string url,
            string accessToken,
            object body = null,
            MulesoftIntegrationConfiguration mulesoftConfig = null)
        {
            // Counts retries after a 500 response; with the limit of 3 a request is sent at most
            // four times before the 500 falls through to the failure branch.
            int retryCount = 0;
            while (true)
            {
                // A fresh message is built on each pass because HttpClient refuses to send the
                // same HttpRequestMessage twice.
                using var request = CreateRequest(method, url, accessToken, body, mulesoftConfig);

                var response = await _httpClient.SendAsync(request);

                if (response.StatusCode == HttpStatusCode.InternalServerError && retryCount < 3)
                {
                    retryCount++;
                    continue;
                }

                if (!response.IsSuccessStatusCode)
                {

                    // Any remaining non-success status, including a fourth 500, is thrown with the
                    // raw response body as the message.
                    throw new OrderPosPassthroughException(await response.Content.ReadAsStringAsync());
                }
                // A body of literal JSON null deserializes to null, which is returned as
                // default(T).
                return JsonConvert.DeserializeObject<T>(await response.Content.ReadAsStringAsync()) ?? default(T);
            }


        }

        private static HttpRequestMessage CreateRequest(
            HttpMethod method,
            string url,
            string accessToken,
            object body,
            MulesoftIntegrationConfiguration mulesoftConfig)
        {
            var requestMesssage = new HttpRequestMessage(method, url);
            requestMesssage.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            requestMesssage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            // Each custom header is added only when its configuration value is non-empty, so a
            // null configuration sends only the Accept and Authorization headers.
            if (mulesoftConfig != null)
            {
                if (!string.IsNullOrEmpty(mulesoftConfig.OrgShortName))
                {
                    requestMesssage.Headers.Add("Simphony-orgShortName", mulesoftConfig.OrgShortName);
                }

                if (!string.IsNullOrEmpty(mulesoftConfig.Location))
                {
                    requestMesssage.Headers.Add("Simphony-locRef", mulesoftConfig.Location);
                }

                if (!string.IsNullOrEmpty(mulesoftConfig.RevenueCenter))
                {
                    requestMesssage.Headers.Add("Simphony-rvcRef", mulesoftConfig.RevenueCenter);
                }
            }

            // Only POST requests ask the server to detect duplicate submissions; other methods
            // omit this header.
            if (method == HttpMethod.Post)
            {
                requestMesssage.Headers.Add("Simphony-Features", "detect-duplicate-request");
            }

            // A null body is serialized as "{}", so every request, GET included, carries a JSON
            // content body.
            var jsonData = JsonConvert.SerializeObject(
                body ?? new { });

            requestMesssage.Content =
                new StringContent(jsonData, Encoding.UTF8, "application/json");
            return requestMesssage;
        }


        /// <summary>
        /// Unlike SendRequest, this sends once with no retries and no duplicate-detection header,
        /// and it returns true on success because every failure status throws.
        /// </summary>
        internal async Task<bool> SendPosCheckRequest(
            HttpMethod method,
            string url,
            string accessToken,
            object body = null,
            MulesoftIntegrationConfiguration mulesoftConfig = null)
        {
            using var request = new HttpRequestMessage(method, url);



            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
            if (mulesoftConfig != null)
            {
                if (!string.IsNullOrEmpty(mulesoftConfig.OrgShortName))
                {
                    request.Headers.Add("Simphony-orgShortName", mulesoftConfig.OrgShortName);
                }

                if (!string.IsNullOrEmpty(mulesoftConfig.Location))
                {
                    request.Headers.Add("Simphony-locRef", mulesoftConfig.Location);
                }

                if (!string.IsNullOrEmpty(mulesoftConfig.RevenueCenter))
                {
                    request.Headers.Add("Simphony-rvcRef", mulesoftConfig.RevenueCenter);
                }
            }

            if (body != null)
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
            }
            else
            {
                request.Content = new StringContent(JsonConvert.SerializeObject(new { }), Encoding.UTF8, "application/json");
            }

            var response = await _httpClient.SendAsync(request);
            // 404 and 403 get fixed messages and are checked before the generic branch, so they
            // never reach the error-body parsing below.
            if (response.StatusCode == HttpStatusCode.NotFound)
            {

                throw new OrderPosPassthroughException("Invalid Authorize Request");
            }
            else if (response.StatusCode == HttpStatusCode.Forbidden)
            {

                throw new OrderPosPassthroughException("API user doesn't have permissions for this request. Update the settings on EMC");
            }
            else if (!response.IsSuccessStatusCode)
            {
                // Other failures expect a JSON error object and use its "message" value, falling
                // back to a generic text when that property is absent.
                var exResponse = JsonConvert.DeserializeObject<dynamic>(response.Content.ReadAsStringAsync().Result);
                throw new OrderPosPassthroughException(exResponse?.message?.Value ?? "Something went wrong");
            }




            return response.IsSuccessStatusCode;


        }

        private async void EventLogForGEM(string category, object Data, string summary, ProxyConfiguration config)
        {
            Pos.Interface.GEM.PosEvents.Generic eventObj = new Pos.Interface.GEM.PosEvents.Generic(category, "API Request", Data, summary, "", Pos.Interface.GEM.EventLogLevel.Performance);
            eventObj.Device = config.DeviceId;
            eventObj.DeviceName = config.DeviceName;
            await _eventWorker.Send(config.CompanyId, config.LocationId, eventObj);
        }


    }
}
