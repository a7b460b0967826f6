/*
 * Builds signed HTTP requests for the remote API, sends them with clients from the injected
 * factory, and turns the JSON replies into typed results or exceptions. createRequest calls
 * GetAccessToken, which signs the method, path and query, content type and organization with a key
 * built from the secret key and the current UTC second, then adds that signature and a matching
 * date header. send and findwebhooksend pass each request and response body to the event logger
 * once SetExternalApiLogging has stored one; until then no events are sent. send maps unreachable,
 * timed-out, transient, forbidden and other failed responses to distinct exception types before
 * deserializing.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Eldatec.Pos.Data.Exceptions;
using Microsoft.Extensions.Configuration;
using Newtonsoft.Json;
using System.Net;
using Pos.Interface.GEM;
using Pos.NCR.Models;
using Pos.Sdk.Protos;
using Pos.SdkUtils;

namespace Pos.NCR;

/// <summary>
/// Holds the authorization signature and the RFC 1123 style date header sent with it;
/// GetAccessToken builds both from the same UTC instant.
/// </summary>
public record NCRRequestHeaders(string AccessToken, string Date);

public class NCRBaseClient
{
    private readonly IHttpClientFactory _httpClientFactory;
    /// <summary>
    /// Null until SetExternalApiLogging runs; both log helpers return early while it is null.
    /// </summary>
    private PosEventContextLogger _gemLogger;
    /// <summary>
    /// Session id attached to every event sent; it stays empty when none is passed.
    /// </summary>
    private string _sessionId = string.Empty;

    public NCRBaseClient(IHttpClientFactory httpClientFactory)
    {
        _httpClientFactory = httpClientFactory;
    }

    /// <summary>
    /// Enables external API request/response logging to Global Event Manager.
    /// Call this once when processing an order, then all subsequent NCR API calls will be logged.
    /// </summary>
    public void SetExternalApiLogging(IPosEventWorker eventWorker, PosContext posContext, string sessionId = "")
    {
        _gemLogger = new PosEventContextLogger(eventWorker, posContext);
        _sessionId = sessionId;
    }

    /// <summary>
    /// Returns "sharedKey:" followed by the Base64 HMAC-SHA512. The text to sign is the method and
    /// path joined by newlines, then each optional value that is not null or empty, in this fixed
    /// order: content type, MD5, application key, correlation id, organization, service version.
    /// Null or empty values are left out entirely rather than written as blank lines.
    /// </summary>
    private static String CreateHMAC(string sharedKey, string secretKey, string date, string httpMethod, string requestURL,
       string contentType, string nepOrganization, string contentMD5 = null, string nepApplicationKey = null, string nepCorrelationID = null, string nepServiceVersion = null)
    {

        Uri uri = new Uri(requestURL);
        var path = uri.PathAndQuery;


        // The key text is the secret key followed by the second-precision date with a fixed
        // ".000Z" suffix, e.g. "…T10:15:30" becomes "…T10:15:30.000Z".
        String dateKey = date + ".000Z";
        String derivedKeyMessage = secretKey + dateKey;

        String stringToSign = httpMethod + "\n" + path;

        if (!String.IsNullOrEmpty(contentType))
            stringToSign = stringToSign + "\n" + contentType;

        if (!String.IsNullOrEmpty(contentMD5))
            stringToSign = stringToSign + "\n" + contentMD5;

        if (!String.IsNullOrEmpty(nepApplicationKey))
            stringToSign = stringToSign + "\n" + nepApplicationKey;

        if (!String.IsNullOrEmpty(nepCorrelationID))
            stringToSign = stringToSign + "\n" + nepCorrelationID;

        if (!String.IsNullOrEmpty(nepOrganization))
            stringToSign = stringToSign + "\n" + nepOrganization;

        if (!String.IsNullOrEmpty(nepServiceVersion))
            stringToSign = stringToSign + "\n" + nepServiceVersion;

        byte[] rawDataToSign = Encoding.UTF8.GetBytes(stringToSign);
        byte[] derivedKeyMessageByte = Encoding.UTF8.GetBytes(derivedKeyMessage);
        byte[] messageHashBytes = null;

        using (HMACSHA512 hmacsha512 = new HMACSHA512(derivedKeyMessageByte))
        {
            messageHashBytes = hmacsha512.ComputeHash(rawDataToSign);
        }

        // The shared key stays in plain text before the colon; only the part after the colon is
        // the signature.
        return sharedKey + ":" + Convert.ToBase64String(messageHashBytes);

    }

    /// <summary>
    /// Checks run in this order: a transport failure or cancellation becomes
    /// ConnectorTimeoutException; 408, 429, 502, 503 and 504 become PosTransientHttpException even
    /// when IsReturnResponse is set; 403 becomes OrderPosPassthroughException; any other failure
    /// goes to ErrorHandling unless IsReturnResponse is true, in which case the error body is
    /// deserialized into T. The response is logged before these checks, so failures are still
    /// recorded.
    /// </summary>
    internal async Task<T> send<T>(HttpRequestMessage request, string apiName = "", bool IsReturnResponse = false, bool logToGem = true)
    {
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        var _httpClient = _httpClientFactory.CreateClient();
        // CreateClient returns a new HttpClient each time, so this Accept header does not pile up
        // across calls.
        _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        if (logToGem)
        {
            await LogExternalApiRequest(request, apiName);
        }

        HttpResponseMessage result;
        try
        {
            result = await _httpClient.SendAsync(request);
        }
        catch (HttpRequestException e)
        {
            throw new Eldatec.Pos.Data.Exceptions.ConnectorTimeoutException("Unable to reach NCR API", innerException: e);
        }
        catch (TaskCanceledException e)
        {
            // Passes on the client timeout in milliseconds; a 100-second timeout gives 100000.
            throw new Eldatec.Pos.Data.Exceptions.ConnectorTimeoutException("NCR API request timed out",
                (int)_httpClient.Timeout.TotalMilliseconds, e);
        }

        using (result)
        {
            string resultString = await result.Content.ReadAsStringAsync();
            if (logToGem)
            {
                await LogExternalApiResponse(request, apiName, resultString, result.IsSuccessStatusCode);
            }

            if (IsTransientStatus(result.StatusCode))
            {
                throw new PosTransientHttpException((int)result.StatusCode,
                    $"NCR API returned HTTP {(int)result.StatusCode} ({result.ReasonPhrase}).");
            }

            if (result.StatusCode == HttpStatusCode.Forbidden)
            {
                throw new Eldatec.Pos.Data.Exceptions.OrderPosPassthroughException("Access Denied to NCR API");
            }

            if (!result.IsSuccessStatusCode && !IsReturnResponse)
            {
                ErrorHandling(resultString);
            }

            // A null body falls back to "{}".
            return JsonConvert.DeserializeObject<T>(resultString ?? "{}");
        }
    }

    /// <summary>
    /// Only these five status codes count as transient; others, such as 500, take the generic error
    /// path in send.
    /// </summary>
    private static bool IsTransientStatus(HttpStatusCode statusCode) => statusCode is
        HttpStatusCode.RequestTimeout or HttpStatusCode.TooManyRequests or
        HttpStatusCode.BadGateway or HttpStatusCode.ServiceUnavailable or HttpStatusCode.GatewayTimeout;

    /// <summary>
    /// Unlike send, only 403 is mapped here, and it becomes a plain Exception. Transport exceptions
    /// pass through unchanged, and error bodies are deserialized into T as if they were successes.
    /// </summary>
    internal async Task<T> findwebhooksend<T>(HttpRequestMessage request, string apiName = "")
    {
        System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        var _httpClient = _httpClientFactory.CreateClient();
        _httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));

        await LogExternalApiRequest(request, apiName);

        using var result = await _httpClient.SendAsync(request);
        if (result.StatusCode == HttpStatusCode.Forbidden)
        {
            throw new Exception("Access Denied to NCR API");
        }
        string resultString = await result.Content.ReadAsStringAsync();
        await LogExternalApiResponse(request, apiName, resultString, result.IsSuccessStatusCode);
        return JsonConvert.DeserializeObject<T>(resultString ?? "{}");
    }

    public static NCRRequestHeaders GetAccessToken(Uri uri, HttpMethod method, NCRIntegrationConfiguration ncrCredentials)
    {
        string content = "application/json";
        // One UtcNow read feeds both the header date and the signed date, so they match to the
        // second.
        DateTime now = DateTime.UtcNow;
        // DayOfWeek.ToString gives English enum names, so the first three letters are always Mon
        // to Sun, and InvariantCulture keeps the month abbreviations English.
        var semail_time = now.DayOfWeek.ToString().Substring(0, 3) + ", " + now.ToString("dd MMM yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + " GMT";

        string dateAndTimeVal = now.ToString("yyyy-MM-ddTHH:mm:ss");

        // The content type application/json is always signed, even for GET requests with empty
        // bodies.
        var AC = new NCRRequestHeaders(CreateHMAC(ncrCredentials.SharedKey, ncrCredentials.SecretKey, dateAndTimeVal, method.ToString(), uri.ToString(), content, ncrCredentials.Organization, null, null, null, null),
            semail_time);

        return AC;

    }

    /// <summary>
    /// Always attaches a JSON StringContent, even for GET requests with an empty body, matching the
    /// content type that GetAccessToken signs.
    /// </summary>
    internal static HttpRequestMessage createRequest(Uri uri, HttpMethod method, NCRIntegrationConfiguration ncrCredentials, string body)
    {
        string content = "application/json";
        StringContent httpContent = new StringContent(body, Encoding.UTF8, content);
        HttpRequestMessage request = new HttpRequestMessage(method, uri)
        {
            Content = httpContent
        };

        var createAccessToken = GetAccessToken(uri, method, ncrCredentials);

        request.Headers.Add("nep-organization", ncrCredentials.Organization);
        request.Headers.Add("nep-enterprise-unit", ncrCredentials.EnterpriseUnit);
        // StringContent adds "; charset=utf-8", so the header is removed and added again to read
        // exactly application/json.
        request.Content.Headers.Remove("Content-Type");
        request.Content.Headers.Add("Content-Type", content);
        request.Headers.Add("date", createAccessToken.Date);
        request.Headers.Add("authorization", "AccessKey " + createAccessToken.AccessToken);
        return request;
    }

    /// <summary>
    /// A null body becomes an empty string rather than the JSON text "null"; send runs with its
    /// defaults, so logging is on and failed responses throw.
    /// </summary>
    internal async Task<T> _sendRequest<T>(Uri uri, HttpMethod method, NCRIntegrationConfiguration ncrCredentials, Object body,string apiName = "")
    {
        string requestBody = string.Empty;
        if (body != null)
        {
            requestBody = JsonConvert.SerializeObject(body);
        }

        HttpRequestMessage request = createRequest(uri, method, ncrCredentials, requestBody);
        return await send<T>(request, apiName);
    }

    /// <summary>
    /// Any failure while reading, formatting or sending the event is swallowed, so logging never
    /// changes the outcome of the API call.
    /// </summary>
    private async Task LogExternalApiRequest(HttpRequestMessage request, string apiName)
    {
        if (_gemLogger == null) return;
        try
        {
            string requestBody = request.Content != null ? await request.Content.ReadAsStringAsync() : null;
            var parsedBody = GemEventJsonFormatter.FormatResponseBody(requestBody);
            await SendGemEvent($"{ResolveApiName(apiName, request)} Request", new { url = request.RequestUri?.ToString(), request = parsedBody }, EventLogLevel.Informational);
        }
        catch { }
    }

    private async Task LogExternalApiResponse(HttpRequestMessage request, string apiName, string responseContent, bool isSuccess)
    {
        if (_gemLogger == null) return;
        try
        {
            // Failed responses are logged at Error level, successful ones at Informational.
            await SendGemEvent($"{ResolveApiName(apiName, request)} Response", GemEventJsonFormatter.FormatResponseBody(responseContent),
                isSuccess ? EventLogLevel.Informational : EventLogLevel.Error);
        }
        catch { }
    }

    private async Task SendGemEvent(string type, object data, EventLogLevel severity)
    {
        var evt = new PosEvents.Generic("External API", type, data, "NCR External API Call", _sessionId, severity);
        await _gemLogger.Send(evt);
    }

    private static string ResolveApiName(string apiName, HttpRequestMessage request)
    {
        if (!String.IsNullOrEmpty(apiName)) return apiName;
        // Fallback name when none is given, e.g. "GET /menu/v1/menus".
        return $"{request.Method.Method} {request.RequestUri?.AbsolutePath}";
    }

    /// <summary>
    /// Always throws. It uses the Message field of the parsed error body; if parsing or the
    /// property read throws, the raw body is used instead, so an empty body gives an empty message.
    /// </summary>
    internal void ErrorHandling(string resultString)
    {
        string errMessage = "";
        try
        {
            errMessage = JsonConvert.DeserializeObject<NCRError>(resultString).Message;
        }
        catch (Exception)
        {
            errMessage = resultString;
        }
        throw new Eldatec.Pos.Data.Exceptions.OrderPosPassthroughException(errMessage);
    }

}
