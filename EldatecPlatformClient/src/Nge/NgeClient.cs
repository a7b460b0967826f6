/*
 * Wraps the platform's HTTP API in typed async calls, each built through HttpRequestBuilder on one
 * injected HttpClient that the constructor configures with an API key header. Most methods send
 * one request, a GET with identifiers in the path or a POST with a request object or a small
 * anonymous body, and hand back a Result<T>. On success that Result passes through, and on failure
 * it is rebuilt as an error of the same type. GetNamesAsync is the one method that sends two
 * requests concurrently, merges them into a plain dictionary, and drops failed calls instead of
 * reporting them.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Client.Configuration;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Common.Extensions;
using Eldatec.Platform.Contracts.Nge;
using Microsoft.Extensions.Configuration;

namespace Eldatec.Platform.Client.Nge;

/// <summary>
/// This client is an abstraction over the Eldatec platform. You can use it to obtain non-static resources that are used to configure the website.
/// </summary>
internal class NgeClient : INgeClient, ICacheClient
{
    /// <summary>
    /// Public so other code can refer to the same header name; because the constructor puts it in
    /// the client's default headers, every request this class sends carries it.
    /// </summary>
    public const string ApiKeyHeaderName = "X-ELDATEC-NGE-API-KEY";
    /// <summary>
    /// The same instance is handed to every HttpRequestBuilder below, so the header added in the
    /// constructor reaches all requests, and any other holder of this HttpClient sees that header
    /// too.
    /// </summary>
    private readonly HttpClient httpClient;

    public NgeClient(HttpClient httpClient, IConfiguration configuration)
    {
        this.httpClient = httpClient;

        // Only the second tuple element is used as the key; the first is discarded.
        var (_, value) = ConfigNames.NgeClient_ApiKey.GetOrThrowIfInvalid(configuration);
        // Putting the key in DefaultRequestHeaders once spares each method from attaching it per
        // request; calling Add again on the same client adds another value under the same name
        // rather than replacing the first.
        this.httpClient.DefaultRequestHeaders.Add(ApiKeyHeaderName, value);
    }

    /// <summary>
    /// Reports which CacheCollection this client belongs to under the ICacheClient contract; it is
    /// a fixed value, not per-instance state.
    /// </summary>
    public CacheCollection Collection => CacheCollection.Nge;

    public async Task<Result<LocationExperimentsResponse>> GetActiveExperimentsByLocationAsync(string locationId)
    {
        // The call chain is the same in almost every method: bind the shared client, set the
        // relative endpoint, optionally set a body, build, then GET or POST with the expected
        // response type.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/location/{locationId}/activeExperiments")
            .Build()
            .GetAsync<LocationExperimentsResponse>();

        // A failed result is not returned as is; a new error Result of the same type is made from
        // its Error alone, so only the error travels back to the caller.
        return result.IsSuccess ? result : result.Error.AsErrorResult<LocationExperimentsResponse>();
    }

    public async Task<Result<string>> GetKioskDatasetRawAsync(string datasetId, string organizationId)
    {
        // The payload is read as a generic JsonObject, so any JSON object shape is accepted
        // without a matching contract type.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/kiosk-dataset/{datasetId}/organization/{organizationId}/raw")
            .Build()
            .GetAsync<JsonObject>();

        // The parsed object is serialized back to text, so callers get the serializer's default
        // compact output rather than the exact bytes the server sent.
        return result.IsSuccess
            ? JsonSerializer.Serialize(result.Data).AsSuccessResult()
            : Result<string>.AsError(result.Error);
    }

    public async Task<Result<GetLocationConfigurationResponse>> GetLocationConfigurationAsync(string locationId)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/location/{locationId}/configuration")
            .Build()
            .GetAsync<GetLocationConfigurationResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<GetLocationConfigurationResponse>();
    }

    public async Task<Result<LocationSummary>> GetLocationSummary(string locationId)
    {
        // An anonymous object makes the body a one-field object keyed by the parameter name
        // instead of a bare string value.
        var body = new { locationId };

        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/v1/LocationsService/GetLocationSummary")
            .WithBody(body)
            .Build().PostAsync<LocationSummary>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<LocationSummary>();
    }

    public async Task<Dictionary<string, string>> GetNamesAsync(GetNamesRequest query)
    {
        // We should call kiosk/names and kiosk-dataset/names in parallel, then
        // return the combined results (within 1 object). This gets around the fact
        // that the names of kiosks and kiosk datasets are stored across different datastores.

        var datasetNamesTask = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/kiosk-dataset/names")
            .WithBody(query)
            .Build().PostAsync<GetNamesResult>();

        // Both requests are started before either is awaited, so they run concurrently and the
        // total wait is about the slower of the two, not their sum.
        var kioskNamesTask = new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/kiosk/names")
            .WithBody(query)
            .Build().PostAsync<GetNamesResult>();

        // After WhenAll completes, reading .Result below does not block. If either task faults,
        // WhenAll rethrows and nothing is merged.
        await Task.WhenAll(datasetNamesTask, kioskNamesTask).ConfigureAwait(false);

        // The outcome of each request is checked on its own: a failed request adds nothing, and if
        // both fail the method returns an empty dictionary, so callers cannot tell "no names" from
        // "lookup failed".
        var items = new Dictionary<string, string>();

        if (datasetNamesTask.Result.IsSuccess)
        {
            foreach (var (key, value) in datasetNamesTask.Result.Data.Items)
            {
                // Dataset names are added first; Add requires unique keys, so a key that appears
                // in both responses throws ArgumentException when the kiosk names are added.
                items.Add(key, value);
            }
        }

        if (kioskNamesTask.Result.IsSuccess)
        {
            foreach (var (key, value) in kioskNamesTask.Result.Data.Items)
            {
                items.Add(key, value);
            }
        }

        return items;
    }

    public async Task<Result<List<GetLocationConfigurationResponse>>> GetPosConnectorCatalogDetailsAsync(
        IEnumerable<string> locationIds)
    {
        // ToList enumerates locationIds exactly once before the body is built; an empty sequence
        // still sends a request, with an empty list as the body.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/locations/configurations")
            .WithBody(locationIds.ToList())
            .Build()
            .PostAsync<List<GetLocationConfigurationResponse>>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<List<GetLocationConfigurationResponse>>();
    }

    public async Task<Result<LocationBusinessHoursConfiguration>> GetLocationBusinessHourConfigurationAsync(
        string locationId)
    {
        var body = new { locationId };

        // Same one-field locationId body pattern as the other location lookups; the response is
        // typed as the business hours configuration.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/KioskConfigService/GetBusinessHoursConfiguration")
            .WithBody(body)
            .Build().PostAsync<LocationBusinessHoursConfiguration>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<LocationBusinessHoursConfiguration>();
    }

    public async Task<Result<ConcessionaireConfigResponse>> GetConcessionaireConfigAsync(string locationId)
    {
        var body = new { locationId };

        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/ConcessionaireService/GetConcessionaireConfig")
            .WithBody(body)
            .Build().PostAsync<ConcessionaireConfigResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<ConcessionaireConfigResponse>();
    }

    public async Task<Result<PosSyncIntegrationConfig>> UpdateLocationPos(UpdatePosRequest request)
    {
        // The whole UpdatePosRequest is posted as the body, and the updated POS integration config
        // comes back as the result data.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"v1/LocationsService/UpdateLocationPos")
            .WithBody(request)
            .Build()
            .PostAsync<PosSyncIntegrationConfig>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<PosSyncIntegrationConfig>();
    }

    public async Task<Result<bool>> SyncPos(string locationId, string pccId)
    {
        // The sync is triggered by a GET, and the server's boolean answer is returned unchanged as
        // the result data.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/location/{locationId}/pos/{pccId}/sync")
            .Build()
            .GetAsync<bool>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<bool>();
    }

    public async Task<Result<GetMerchantPaymentTerminalCodeResponse>> GetMerchantPaymentTerminalCode(
        GetMerchantPaymentTerminalCodeRequest request)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/KioskPaymentService/GetMerchantPaymentTerminalCode")
            .WithBody(request)
            .Build().PostAsync<GetMerchantPaymentTerminalCodeResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<GetMerchantPaymentTerminalCodeResponse>();
    }

    public async Task<Result<GetMerchantPaymentTerminalCodePairStatusResponse>>
        GetMerchantPaymentTerminalCodePairStatus(GetMerchantPaymentTerminalCodePairStatusRequest request)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/KioskPaymentService/GetMerchantPaymentTerminalCodePairStatus")
            .WithBody(request)
            .Build().PostAsync<GetMerchantPaymentTerminalCodePairStatusResponse>();

        return result.IsSuccess
            ? result
            : result.Error.AsErrorResult<GetMerchantPaymentTerminalCodePairStatusResponse>();
    }

    public async Task<Result<CompanyDetailsCore>> GetCompanyCoreRequest(GetCompanyCoreRequest request)
    {
        // Although its name ends in Request, this method returns the company details parsed from
        // the response, not a request object.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/CompaniesService/GetCompany")
            .WithBody(request)
            .Build().PostAsync<CompanyDetailsCore>();

        return result.IsSuccess
            ? result
            : result.Error.AsErrorResult<CompanyDetailsCore>();
    }

    public async Task<Result<CompanyDetailsCore>> UpsertCompanyCore(UpdateCompanyCoreRequest request)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/CompaniesService/UpsertCompany")
            .WithBody(request)
            .Build().PostAsync<CompanyDetailsCore>();

        return result.IsSuccess
            ? result
            : result.Error.AsErrorResult<CompanyDetailsCore>();
    }

    public async Task<Result<GetLocationPaymentIntegrationsResponse>> GetLocationPaymentIntegrations(string locationId)
    {
        var body = new { locationId };

        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/PaymentService/GetLocationPaymentIntegrations")
            .WithBody(body)
            .Build().PostAsync<GetLocationPaymentIntegrationsResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<GetLocationPaymentIntegrationsResponse>();
    }

    public async Task<Result<PaymentIntegrationConfig>> UpdateLocationPaymentIntegrationConfig(
        UpdateLocationPaymentIntegrationConfigRequest request)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/PaymentService/UpdateLocationPaymentIntegrationConfig")
            .WithBody(request)
            .Build().PostAsync<PaymentIntegrationConfig>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<PaymentIntegrationConfig>();
    }

    public async Task<Result<LocationColors>> GetLocationColorConfig(string locationId)
    {
        var body = new { locationId };

        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/AppearanceService/GetColors")
            .WithBody(body)
            .Build().PostAsync<LocationColors>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<LocationColors>();
    }

    public async Task<Result<LocationColors>> UpsertLocationColorConfig(UpsertLocationColorsRequest request)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("v1/AppearanceService/UpsertColors")
            .WithBody(request)
            .Build().PostAsync<LocationColors>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<LocationColors>();
    }

    public async Task<Result<GetLocationOrderTypesResponse>> GetLocationOrderTypesAsync(string locationId)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/location/{locationId}/pos/order-types")
            .Build()
            .GetAsync<GetLocationOrderTypesResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<GetLocationOrderTypesResponse>();
    }

    public async Task<Result<GetSettlementTransactionsResponse>> GetSettlementTransactionsAsync(
        GetSettlementTransactionsRequest request)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/settlement/transactions")
            .WithBody(request)
            .Build()
            .PostAsync<GetSettlementTransactionsResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<GetSettlementTransactionsResponse>();
    }

    public async Task<Result<UpdateSettlementTransactionsResponse>> UpdateSettlementTransactions(
        UpdateSettlementTransactionsRequest request)
    {
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/settlement/transactions/update")
            .WithBody(request)
            .Build()
            .PostAsync<UpdateSettlementTransactionsResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<UpdateSettlementTransactionsResponse>();
    }

    public async Task<Result<UpdatePaymentCaptureResponse>> UpdatePaymentCapture(UpdatePaymentCaptureRequest request)
    {
        // LocationId and OrderId go only into the path, and only PaymentTransactions is posted, so
        // other fields on the request object are not sent.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/location/{request.LocationId}/orders/{request.OrderId}/paymentUpdate")
            .WithBody(request.PaymentTransactions)
            .Build()
            .PostAsync<UpdatePaymentCaptureResponse>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<UpdatePaymentCaptureResponse>();
    }

    public async Task<Result<CaptureTransaction>> GetCaptureTransactionAsync(string locationId, string orderEventId)
    {
        // orderEventId fills the same path segment that UpdatePaymentCapture fills with OrderId.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/location/{locationId}/orders/{orderEventId}")
            .Build()
            .GetAsync<CaptureTransaction>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<CaptureTransaction>();
    }

    public async Task<Result<object>> TriggerKioskSyncAsync(string locationId)
    {
        var body = new { locationId };

        // The response is read as a plain object, so no particular shape is expected back; only
        // success or error matters to callers.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/v1/KioskDatasetService/RemoteSync")
            .WithBody(body)
            .Build().PostAsync<object>();

        return result.IsSuccess ? result : result.Error.AsErrorResult<object>();
    }

    public async Task<Result<KioskDetailsResponse>> GetKioskDetailsAsync(string locationId, string kioskId,
        int metricsHours = 24, int sampleSize = 10)
    {
        // The defaults go into the query string as given; for example, metricsHours 48 with the
        // default sample size requests ".../details?metricsHours=48&sampleSize=10".
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint(
                $"/api/location/{locationId}/kiosk/{kioskId}/details?metricsHours={metricsHours}&sampleSize={sampleSize}")
            .Build()
            .GetAsync<KioskDetailsResponse>();

        // On success a new success Result is built from Data alone, rather than returning the
        // received result as the other methods do.
        return result.IsSuccess ? Result<KioskDetailsResponse>.AsSuccess(result.Data) : result.Error.AsErrorResult<KioskDetailsResponse>();
    }

    public async Task<Result<KioskDetailsResponse>> GetKioskDetailsByKioskIdAsync(string kioskId,
        int metricsHours = 24, int sampleSize = 10)
    {
        // Same query parameters and defaults as GetKioskDetailsAsync, but the path identifies the
        // kiosk alone, without a location segment.
        var result = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint(
                $"/api/kiosk/{kioskId}/details?metricsHours={metricsHours}&sampleSize={sampleSize}")
            .Build()
            .GetAsync<KioskDetailsResponse>();

        return result.IsSuccess ? Result<KioskDetailsResponse>.AsSuccess(result.Data) : result.Error.AsErrorResult<KioskDetailsResponse>();
    }
}
