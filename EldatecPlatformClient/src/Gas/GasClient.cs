using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gas;
using Eldatec.Platform.Core.Common.Extensions;
using Microsoft.Extensions.Logging;

namespace Eldatec.Platform.Client.Gas;

/// <summary>
/// Client for interacting with the Guest Sentiment Hub service.
/// </summary>
public class GasClient : IGasClient
{
    private readonly HttpClient httpClient;
    private readonly ILogger<GasClient> logger;

    /// <summary>
    /// Initializes a new instance of the <see cref="GasClient"/> class.
    /// </summary>
    /// <param name="httpClient">The HTTP client to use for making requests.</param>
    /// <param name="logger">The logger instance for logging operations.</param>
    public GasClient(HttpClient httpClient, ILogger<GasClient> logger)
    {
        this.httpClient = httpClient;
        this.logger = logger;
    }

    /// <summary>
    /// Gets a summary of guest sentiment survey results for a specific location.
    /// </summary>
    /// <param name="organizationId">The organization ID to filter by.</param>
    /// <param name="startDate">The start date for the survey period (ISO 8601).</param>
    /// <param name="endDate">The end date for the survey period (ISO 8601).</param>
    /// <returns>A task representing the asynchronous operation with the sentiment survey summary result.</returns>
    public async Task<Result<ItemSentimentSurveySummaryRes>> GetItemSurveyByOrganizationSummary(
        string organizationId,
        string startDate,
        string endDate)
    {
        // The organization id is put into the location path segment.
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/ItemSurveySummary/location/{organizationId}?startDate={Uri.EscapeDataString(startDate)}&endDate={Uri.EscapeDataString(endDate)}")
            .Build();

        // The Result from the request is returned as-is, so failures are neither logged nor thrown
        // here.
        return await httpRequest.GetAsync<ItemSentimentSurveySummaryRes>().ConfigureAwait(false);
    }

    /// <summary>
    /// Gets a summary of guest sentiment survey results across global location for a specific date range.
    /// </summary>
    /// <param name="startDate">The start date for the survey period (ISO 8601).</param>
    /// <param name="endDate">The end date for the survey period (ISO 8601).</param>
    /// <returns>A task representing the asynchronous operation with the sentiment survey summary result.</returns>
    public async Task<Result<ItemSentimentSurveySummaryRes>> GetItemSurveyByDateSummary(
        string startDate,
        string endDate)
    {
        var httpRequest = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/ItemSurveySummaryByDate?startDate={Uri.EscapeDataString(startDate)}&endDate={Uri.EscapeDataString(endDate)}")
            .Build();

        return await httpRequest.GetAsync<ItemSentimentSurveySummaryRes>().ConfigureAwait(false);
    }
}
