/*
 * Sends JSON requests over one HttpClient taken from the injected factory and turns each JSON
 * reply into a typed result. _sendRequest is the entry point. It optionally serializes the body,
 * builds the message with createRequest, then passes it to send, which adds the Accept header,
 * throws on a failed status and deserializes.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Pos.PixelPoint.Core.Clients;

internal class PixelPointBaseClient(IHttpClientFactory httpClientFactory)
{
    /// <summary>
    /// Created once per client instance, so every request from this instance shares it.
    /// </summary>
    private readonly HttpClient _httpClient = httpClientFactory.CreateClient();
    internal HttpRequestMessage createRequest(Uri uri, HttpMethod method, string body)
    {
        var contentType = "application/json";
        var content = new StringContent(body, Encoding.UTF8, contentType);

        return new HttpRequestMessage(method, uri)
        {
            Content = content
        };
    }

    internal async Task<T> send<T>(HttpRequestMessage request)
    {
        request.Headers.Accept.Add(
            new MediaTypeWithQualityHeaderValue("application/json")
        );

        using var result = await _httpClient.SendAsync(request);

        // A 403 gets a fixed message before the body is read; any other non-success status throws
        // with the reply text as the message.
        if (result.StatusCode == HttpStatusCode.Forbidden)
        {
            throw new Exception("Access Denied to PixelPoint API");
        }

        var resultText = await result.Content.ReadAsStringAsync();
        if (!result.IsSuccessStatusCode) throw new Exception(resultText);

        // A reply that is the JSON literal null yields default for T.
        return JsonConvert.DeserializeObject<T>(resultText ?? "{}") ?? default!;
    }

    internal async Task<T> _sendRequest<T>(Uri uri, HttpMethod method, string body, bool shouldSerialize)
    {
        string? serializedBody = null;
        
        if (body != null)
        {
            // With shouldSerialize the string is JSON-encoded again, so abc is sent as "abc" with
            // quotes; otherwise it is sent unchanged.
            serializedBody = shouldSerialize ? JsonConvert.SerializeObject(body) : body;
        }
        
        // A null body still produces content: an empty string labelled as JSON.
        var request = createRequest(uri, method, serializedBody ?? string.Empty);

        return await send<T>(request);
    }
}
