/*
 * Builds and sends signed JSON requests for the in-store API. SendRequest serializes the body,
 * gets a date and HMAC-SHA512 access key from GetAccessToken and CreateHMAC, and adds them with
 * the organization and enterprise-unit headers from the configuration. All instances share one
 * static HttpClient. A 403 or any other non-success status throws OrderPosPassthroughException;
 * otherwise the reply is deserialized case-insensitively into T.
 */
using System;
using System.Globalization;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Eldatec.Pos.Data.Exceptions;
using Pos.NCR.InStore.Core.Models;
using System.Security.Cryptography;
using System.Text.Json;
using static System.String;

namespace Pos.NCR.InStore.Core.Clients
{
    /// <summary>
    /// Access token and date sent as request headers.
    /// </summary>
    public record NCRRequestHeaders(string AccessToken, string Date);

    public record NcrAuthorizationResponse()
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// Token for the in-store services: Expiration is in milliseconds since the Unix epoch.
    /// </summary>
    public class AuthorizationResponse
    {
        public string Token { get; set; }
        public long Expiration { get; set; }
        public string Principal { get; set; }
    }

    /// <summary>
    /// Signs each call with an HMAC-SHA512 AccessKey and the nep-organization, nep-enterprise-unit
    /// and date headers, sends it with a JSON body and reads the JSON reply.
    /// </summary>
    public class NCRInStoreBaseClient
    {
        private const string ContentType = "application/json";
        private static readonly HttpClient httpClient = new HttpClient();
        private static readonly JsonSerializerOptions readOptions = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };

        private static string CreateHMAC(string sharedKey, string secretKey, string date, string httpMethod, Uri uri, string nepOrganization)
        {
            // The signed text is method, path with query, and content type, joined by newlines;
            // the organization is appended only when non-empty, e.g.
            // "POST\n/orders?id=1\napplication/json\norg".
            var stringToSign = httpMethod + "\n" + uri.PathAndQuery + "\n" + ContentType;
            if (!IsNullOrEmpty(nepOrganization))
                stringToSign = stringToSign + "\n" + nepOrganization;

            // The key is the secret followed by the ISO timestamp with ".000Z" appended, so
            // milliseconds are always signed as zero.
            using var hmacsha512 = new HMACSHA512(Encoding.UTF8.GetBytes(secretKey + date + ".000Z"));
            // Result has the form "sharedKey:base64signature".
            return sharedKey + ":" + Convert.ToBase64String(hmacsha512.ComputeHash(Encoding.UTF8.GetBytes(stringToSign)));
        }

        public static NCRRequestHeaders GetAccessToken(Uri uri, HttpMethod method, NCRInStoreIntegrationConfiguration credentials)
        {
            var now = DateTime.UtcNow;
            // The day name is the first three letters of the DayOfWeek enum name, e.g. Monday
            // gives "Mon".
            var date = now.DayOfWeek.ToString().Substring(0, 3) + ", " + now.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture) + " GMT";
            return new NCRRequestHeaders(
                CreateHMAC(credentials.SharedKey, credentials.SecretKey, now.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture), method.ToString(), uri, credentials.Organization),
                date);
        }

        internal async Task<T> SendRequest<T>(Uri uri, HttpMethod method, NCRInStoreIntegrationConfiguration credentials, object body)
        {
            using var request = new HttpRequestMessage(method, uri)
            {
                Content = new StringContent(body == null ? "" : JsonSerializer.Serialize(body), Encoding.UTF8)
            };
            request.Content.Headers.ContentType = new MediaTypeHeaderValue(ContentType);
            request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue(ContentType));
            var accessToken = GetAccessToken(uri, method, credentials);
            request.Headers.Add("nep-organization", credentials.Organization);
            request.Headers.Add("nep-enterprise-unit", credentials.EnterpriseUnit);
            request.Headers.Add("date", accessToken.Date);
            request.Headers.TryAddWithoutValidation("authorization", "AccessKey " + accessToken.AccessToken);

            using var response = await httpClient.SendAsync(request);
            // The body is read before checking status so it can serve as the exception message.
            var resultString = await response.Content.ReadAsStringAsync();
            if (response.StatusCode == HttpStatusCode.Forbidden)
            {
                // A 403 gets a fixed message instead of the response body.
                throw new OrderPosPassthroughException("Access Denied to NCR API");
            }
            if (!response.IsSuccessStatusCode)
            {
                throw new OrderPosPassthroughException(resultString);
            }
            return JsonSerializer.Deserialize<T>(resultString, readOptions);
        }
    }
}
