/*
 * Declares the asynchronous contract for location-level operations: configuration reads, POS and
 * payment integration updates, company core data, colors, order types, settlement and capture
 * transactions, and kiosk sync and details. Most members take a single location id or a request
 * object and return their payload wrapped in Result. Some names lack the Async suffix, but every
 * member returns a Task and must be awaited like the others.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Nge;

namespace Eldatec.Platform.Client.Nge;

public interface INgeClient
{
    /// <summary>
    /// Returns the dataset as an unparsed string inside the Result, so the caller must deserialize
    /// it.
    /// </summary>
    Task<Result<string>> GetKioskDatasetRawAsync(string datasetId, string organizationId);
    Task<Result<LocationSummary>> GetLocationSummary(string locationId);
    Task<Result<GetLocationConfigurationResponse>> GetLocationConfigurationAsync(string locationId);
    /// <summary>
    /// Takes many location ids and returns a list of the same response type that
    /// GetLocationConfigurationAsync returns for a single location.
    /// </summary>
    Task<Result<List<GetLocationConfigurationResponse>>> GetPosConnectorCatalogDetailsAsync(IEnumerable<string> locationIds);
    Task<Result<LocationExperimentsResponse>> GetActiveExperimentsByLocationAsync(string locationId);
    Task<Result<LocationBusinessHoursConfiguration>> GetLocationBusinessHourConfigurationAsync(string locationId);
    Task<Result<ConcessionaireConfigResponse>> GetConcessionaireConfigAsync(string locationId);
    Task<Result<PosSyncIntegrationConfig>> UpdateLocationPos(UpdatePosRequest request);
    /// <summary>
    /// Yields only a bool inside the Result, so callers get no sync details beyond that flag.
    /// </summary>
    Task<Result<bool>> SyncPos(string locationId, string pccId);
    Task<Result<GetMerchantPaymentTerminalCodeResponse>> GetMerchantPaymentTerminalCode(GetMerchantPaymentTerminalCodeRequest request);
    Task<Result<GetMerchantPaymentTerminalCodePairStatusResponse>> GetMerchantPaymentTerminalCodePairStatus(GetMerchantPaymentTerminalCodePairStatusRequest request);
    Task<Result<CompanyDetailsCore>> UpsertCompanyCore(UpdateCompanyCoreRequest request);
    Task<Result<CompanyDetailsCore>> GetCompanyCoreRequest(GetCompanyCoreRequest request);
    Task<Result<GetLocationPaymentIntegrationsResponse>> GetLocationPaymentIntegrations(string locationId);
    Task<Result<PaymentIntegrationConfig>> UpdateLocationPaymentIntegrationConfig(UpdateLocationPaymentIntegrationConfigRequest request);
    Task<Result<LocationColors>> GetLocationColorConfig(string locationId);
    Task<Result<LocationColors>> UpsertLocationColorConfig(UpsertLocationColorsRequest request);
    Task<Result<GetLocationOrderTypesResponse>> GetLocationOrderTypesAsync(string locationId);
    Task<Result<GetSettlementTransactionsResponse>> GetSettlementTransactionsAsync(GetSettlementTransactionsRequest request);
    Task<Result<UpdateSettlementTransactionsResponse>> UpdateSettlementTransactions(UpdateSettlementTransactionsRequest request);
    Task<Result<UpdatePaymentCaptureResponse>> UpdatePaymentCapture(UpdatePaymentCaptureRequest request);
    Task<Result<CaptureTransaction>> GetCaptureTransactionAsync(string locationId, string orderEventId);
    /// <summary>
    /// The payload is typed only as object, so callers cannot rely on a specific response shape.
    /// </summary>
    Task<Result<object>> TriggerKioskSyncAsync(string locationId);
    /// <summary>
    /// When the caller omits them, metricsHours is 24 and sampleSize is 10; the overload below uses
    /// the same defaults but needs no location id.
    /// </summary>
    Task<Result<KioskDetailsResponse>> GetKioskDetailsAsync(string locationId, string kioskId, int metricsHours = 24, int sampleSize = 10);
    Task<Result<KioskDetailsResponse>> GetKioskDetailsByKioskIdAsync(string kioskId, int metricsHours = 24, int sampleSize = 10);
}
