/*
 * Collects the parts of an HttpRequest through chained With methods, rejecting null or empty
 * arguments at each call. Build hands out the filled request after checking the client, base
 * address and endpoint. Headers and body go straight onto the wrapped request message, so a built
 * request carries everything SendAsync needs.
 */
using System.Collections.Generic;
using System.Net;
using System.Text.Json;
using Eldatec.Platform.Client.Common.Extensions;
using Eldatec.Platform.Client.Configuration;

namespace Eldatec.Platform.Client.Common.Http;

internal class HttpRequestBuilder
{
    public HttpRequestBuilder()
    {
        Message = new();
    }

    public HttpRequest Build()
    {
       Message.HttpClient.ThrowIfNull<HttpClient, InvalidOperationException>("Cannot build an HttpRequest object without an HttpClient. Use HttpRequestBuilder.WithClient().");
       Message.BaseAddress.ThrowIfNull<Uri, InvalidOperationException>("Cannot build an HttpRequest object without an BaseAddress. Use HttpRequestBuilder.WithBaseAddress().");
       // Endpoint includes the query string, so a missing path with query parameters still passes
       // here and is caught by Validate at send time.
       Message.Endpoint.ThrowIfNullOrEmpty<InvalidOperationException>("Cannot build an HttpRequest object without an Endpoint. Use HttpRequestBuilder.WithEndpoint().");
        return Message;
    }

    private HttpRequest Message { get; set; }

    public virtual HttpRequestBuilder WithClient(HttpClient httpClient)
    {
       httpClient.ThrowIfNull<HttpClient, InvalidOperationException>("Cannot add a null HttpClient.");
        Message.HttpClient = httpClient;

        // A client base address overwrites any earlier WithBaseAddress, and a later
        // WithBaseAddress overwrites it; the last call wins.
        if (httpClient.BaseAddress is not null)
        {
            Message.BaseAddress = httpClient.BaseAddress;
        }
        return this;
    }

    public virtual HttpRequestBuilder WithBaseAddress(string baseAddress)
    {
       baseAddress.ThrowIfNullOrEmpty<InvalidOperationException>("Cannot add a null or empty base address.");
        // Must be an absolute URI; a relative string makes the Uri constructor throw
        // UriFormatException.
        Message.BaseAddress = new Uri(baseAddress);
        return this;
    }

    /// <summary>
    /// The header is sent under its standard name, e.g. ContentType as Content-Type.
    /// </summary>
    public virtual HttpRequestBuilder WithHeader(HttpRequestHeader headerName, string headerValue) =>
        WithHeader(new WebHeaderCollection { { headerName, string.Empty } }.GetKey(0), headerValue);

    public virtual HttpRequestBuilder WithHeader(string headerName, string headerValue)
    {
       headerName.ThrowIfNullOrEmpty<InvalidOperationException>("Cannot add a null or empty header name.");
        headerValue.ThrowIfNullOrEmpty<InvalidOperationException>("Cannot add a null or empty header value.");
        // Headers go on the request message itself; the body's content type is set by WithBody.
        Message.Headers.Add(headerName, headerValue);
        return this;
    }

    public virtual HttpRequestBuilder WithQueryParameter(string key, string value)
    {
       key.ThrowIfNullOrEmpty<InvalidOperationException>("Cannot add a null or empty query parameter key.");
        value.ThrowIfNullOrEmpty<InvalidOperationException>("Cannot add a null or empty query parameter value.");
        // Parameters are kept in call order and duplicates are allowed.
        Message.QueryParameters.Add(new KeyValuePair<string, string>(key, value));
        return this;
    }

    public virtual HttpRequestBuilder WithEndpoint(string endpoint)
    {
       endpoint.ThrowIfNullOrEmpty<InvalidOperationException>("Cannot add a null or empty endpoint.");
        Message.Path = endpoint;
        return this;
    }

    public virtual HttpRequestBuilder WithBody<T>(T body)
    {
        ArgumentNullException.ThrowIfNull(body, nameof(body));

        // Replaces any earlier body; serialized once with WriteOptions into UTF-8 bytes and
        // labelled application/json; charset=utf-8.
        byte[] json = JsonSerializer.SerializeToUtf8Bytes(body, SerializerOptions.WriteOptions);
        Message.Content = new ByteArrayContent(json);
        Message.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/json") { CharSet = System.Text.Encoding.UTF8.WebName };

        return this;
    }
}
