/*
 * Reads and writes GEM audit events and subscription data over the injected HttpClient. Writes
 * (events, subscribers and subscriptions) post their body through HttpRequestBuilder and pass the
 * Result through WarnIfNotSuccess with a fixed message. Event reads come in two forms. The V2 read
 * sends its filters as query parameters on a GET. The V3 read serializes the whole request to JSON
 * itself, posts it directly on the HttpClient, and parses the body as a Result envelope.
 */
using Eldatec.Platform.Client.Common.Extensions;
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Client.Configuration;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gem;
using Gem.Data;
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Gem;

internal class GemClient : IGemClient
{
    private readonly HttpClient httpClient;
    private readonly ILogger<GemClient> logger;

    public GemClient(HttpClient httpClient, ILogger<GemClient> logger)
    {
        this.httpClient = httpClient;
        this.logger = logger;
    }

    public async Task<Result<string>> PutAuditEventAsync(Event @event)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/PutEventsV2")
            .WithBody(@event)
            .Build();
        // Although the method stores an event, the request goes out as a POST, and the response
        // body is read as a string.
        var result = await httpRequest.PostAsync<string>().ConfigureAwait(false);
        return result.WarnIfNotSuccess("GemClient was not able to put an event.", logger);
    }

    /// <summary>
    /// Not async: the builder's GET task is returned directly, so no await or ConfigureAwait
    /// happens in this method.
    /// </summary>
    public Task<Result<IEnumerable<Event>>> GetAuditEventsAsync(GetEventsRequest request)
    {
        // Company and location are always sent. Each key is the property name in lowercase, so
        // Company becomes company and Location becomes location.
        var httpRequestBuilder = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/GetEventsV2")
            .WithQueryParameter(nameof(request.Company).ToLower(), request.Company)
            .WithQueryParameter(nameof(request.Location).ToLower(), request.Location);

        // The remaining filters are added only when HasValue reports a value, so unset filters are
        // left out of the query.
        if (request.Application.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.Application).ToLower(), request.Application);
        if (request.Module.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.Module).ToLower(), request.Module);
        if (request.Device.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.Device).ToLower(), request.Device);
        if (request.Token.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.Token).ToLower(), request.Token);
        if (request.Start.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.Start).ToLower(), request.Start);
        if (request.End.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.End).ToLower(), request.End);
        if (request.Data.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.Data).ToLower(), request.Data);
        if (request.Summary.HasValue()) httpRequestBuilder.WithQueryParameter(nameof(request.Summary).ToLower(), request.Summary);

        return httpRequestBuilder
            .Build()
            .GetAsync<IEnumerable<Event>>();
    }

    /// <inheritdoc />
    public async Task<Result<IEnumerable<Event>>> GetAuditEventsV3Async(GetEventsRequest request)
    {
        // Serialize the request to JSON
        string jsonString = request.Serialize(SerializerOptions.WriteOptions);
        HttpContent content = new StringContent(jsonString, System.Text.Encoding.UTF8, "application/json");

        // The status code is never checked. The body is read and parsed for any response, so an
        // error body in the Result shape still deserializes.
        var response = await httpClient.PostAsync("/api/GetEventsV3", content).ConfigureAwait(false);
        var responseJsonString = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

        try
        {
            // A body that deserializes to null becomes an explicit error Result instead of a null
            // return.
            return responseJsonString.Deserialize<Result<IEnumerable<Event>>>(SerializerOptions.ReadOptions) ??
                Result<IEnumerable<Event>>.AsError("Failed to deserialize GEM V3 response.");
        }
        catch (Exception ex)
        {
            // If parsing throws, the raw response body becomes the error message and the exception
            // is attached.
            return Result<IEnumerable<Event>>.AsError(responseJsonString, exception: ex);
        }
    }

    public async Task<Result<string>> PutSubscribersAsync(PutSubscribersRequest request)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/PutSubscribers")
            .WithBody(request)
            .Build();
        var result = await httpRequest.PostAsync<string>().ConfigureAwait(false);
        return result.WarnIfNotSuccess("GemClient was not able to put subscribers.", logger);
    }

    public async Task<Result<string>> PutSubscriptionsAsync(PutSubscriptionsRequest request)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/PutSubscriptions")
            .WithBody(request)
            .Build();
        var result = await httpRequest.PostAsync<string>().ConfigureAwait(false);
        return result.WarnIfNotSuccess("GemClient was not able to put subscriptions.", logger);
    }
}
