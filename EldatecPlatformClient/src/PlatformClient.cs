/*
 * Presents one IPlatformClient facade over eight service clients (Ecm, Gem, Prinolor, Gcs, Gsh,
 * Nge, Gms, Gas), each taken from a dependency injection container. The constructor only wraps
 * each resolution in a Lazy, so a client is resolved only when a method that needs it first runs.
 * Nearly every method passes its arguments untouched to one client and returns that client's
 * result, with no validation, retries or mapping. GetNamesAsync has logic of its own: it runs a
 * name lookup on every cache client found by scanning loaded assemblies, runs the lookups in
 * parallel, and merges the successful answers into one dictionary. No call order is needed beyond
 * building the instance with a provider that stays usable.
 */
using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Ecm;
using Eldatec.Platform.Client.Gas;
using Eldatec.Platform.Client.Gcs;
using Eldatec.Platform.Client.Gem;
using Eldatec.Platform.Client.Gms;
using Eldatec.Platform.Client.Prinolor;
using Eldatec.Platform.Client.Gsh;
using Eldatec.Platform.Client.Nge;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Ecm;
using Eldatec.Platform.Contracts.Gas;
using Eldatec.Platform.Contracts.Gcs;
using Eldatec.Platform.Contracts.Gem;
using Gem.Data;
using Eldatec.Platform.Contracts.Gms;
using Eldatec.Platform.Contracts.Prinolor;
using Eldatec.Platform.Contracts.Gsh;
using Eldatec.Platform.Contracts.Nge;
using Eldatec.Platform.Core.Health;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Eldatec.Platform.Client
{
    /// <summary>
    /// Client encapsulates multiple ELDATEC services in a single client.
    /// </summary>
    public class PlatformClient : IPlatformClient
    {
        /// <summary>
        /// Each service client is resolved on first use, so a caller only needs registrations for
        /// the services it actually calls. A missing registration throws from GetRequiredService at
        /// that first call, not at construction.
        /// </summary>
        private readonly Lazy<IEcmClient> ecmClient;
        /// <summary>
        /// The other seven clients use the same lazy pattern as ecmClient. Each is resolved on its
        /// own, so one unregistered service breaks only the methods that forward to it.
        /// </summary>
        private readonly Lazy<IGemClient> gemClient;
        private readonly Lazy<IPrinolorClient> prinolorClient;
        private readonly Lazy<IGcsClient> gcsClient;
        private readonly Lazy<IGshClient> gshClient;
        private readonly Lazy<INgeClient> ngeClient;
        private readonly Lazy<IGmsClient> gmsClient;
        private readonly Lazy<IGasClient> gasClient;

        /// <summary>
        /// Filled by reflection on first access, so only assemblies loaded into the AppDomain at
        /// that moment are scanned.
        /// </summary>
        private readonly Lazy<IEnumerable<ICacheClient>> cacheClients;

        /// <summary>
        /// Every factory below captures the provider and uses it at each first access. The provider
        /// must therefore not be disposed while this instance is still in use, or that first call
        /// would throw.
        /// </summary>
        public PlatformClient(IServiceProvider provider)
        {
            // Lazy<T> with no mode argument is thread-safe, so concurrent first calls resolve the
            // service once and share the instance.
            ecmClient = new Lazy<IEcmClient>(() => provider.GetRequiredService<IEcmClient>());
            // If a factory throws, for example because the service is unregistered, the Lazy
            // caches that exception and rethrows it on every later Value access. The provider is
            // not asked again for this instance.
            gemClient = new Lazy<IGemClient>(() => provider.GetRequiredService<IGemClient>());
            prinolorClient = new Lazy<IPrinolorClient>(() => provider.GetRequiredService<IPrinolorClient>());
            gcsClient = new Lazy<IGcsClient>(() => provider.GetRequiredService<IGcsClient>());
            gshClient = new Lazy<IGshClient>(() => provider.GetRequiredService<IGshClient>());
            ngeClient = new Lazy<INgeClient>(() => provider.GetRequiredService<INgeClient>());
            gmsClient = new Lazy<IGmsClient>(() => provider.GetRequiredService<IGmsClient>());
            gasClient = new Lazy<IGasClient>(() => provider.GetRequiredService<IGasClient>());

            // Deferred for the same reason as the clients, and because the assembly scan is
            // costly. The list is built once and reused for the lifetime of this instance.
            cacheClients = new Lazy<IEnumerable<ICacheClient>>(() => LoadCachedClients(provider));
        }

        // Ecm Client calls
        public Task<Result<GetLocationResponse>> GetLocationSnapshotAsync(string locationId)
        {
            // Methods like this one return the client's task directly rather than awaiting it. An
            // exception from resolving ecmClient, or one the client throws synchronously,
            // therefore reaches the caller at the call itself, not inside the returned task.
            return ecmClient.Value.GetLocationSnapshotAsync(locationId);
        }

        public Task<Result<UpdatePlanActivationResponse>> UpdatePlanActivationAsync(UpdatePlanActivationRequest request)
        {
            // The request object is passed on as given. Any null or field checks happen in the Ecm
            // client, not here.
            return ecmClient.Value.UpdatePlanActivationAsync(request);
        }

        public Task<Result<LocationStatusesResponse>> GetLocationsStatusesAsync(LocationStatusRequest request)
        {
            return ecmClient.Value.GetLocationsStatusesAsync(request);
        }

        public Task<Result<IEnumerable<CurrentOrNextLocationDeployments>>> GetCurrentOrNextLocationDeploymentsAsync(CurrentOrNextLocationDeploymentsRequest request)
        {
            // The enumerable inside the Result is returned as the Ecm client produced it. It is
            // not copied or materialised here.
            return ecmClient.Value.GetCurrentOrNextLocationDeploymentsAsync(request);
        }

        public Task<Result<GetPlanDetails>> GetPlanDetailsAsync(string planid)
        {
            return ecmClient.Value.GetPlanDetailsAsync(planid);
        }

        public Task<Result<UpdateLocationEntityResponse>> UpdateLocationEntityAsync(UpdateLocationEntityRequest request)
        {
            return ecmClient.Value.UpdateLocationEntityAsync(request);
        }

        // Gem Client calls
        public Task<Result<string>> PutAuditEventAsync(Event gemEvent)
        {
            // The first call to any Gem method resolves IGemClient once, and all five Gem methods
            // then share that one instance.
            return gemClient.Value.PutAuditEventAsync(gemEvent);
        }

        public Task<Result<string>> PutSubscribersAsync(PutSubscribersRequest request)
        {
            return gemClient.Value.PutSubscribersAsync(request);
        }

        public Task<Result<string>> PutSubscriptionsAsync(PutSubscriptionsRequest request)
        {
            return gemClient.Value.PutSubscriptionsAsync(request);
        }

        public Task<Result<IEnumerable<Event>>> GetAuditEventsAsync(GetEventsRequest request)
        {
            return gemClient.Value.GetAuditEventsAsync(request);
        }

        public Task<Result<IEnumerable<Event>>> GetAuditEventsV3Async(GetEventsRequest request)
        {
            // Takes the same GetEventsRequest as GetAuditEventsAsync. Which of the two client
            // calls runs depends only on which method the caller picks; nothing here chooses
            // between them.
            return gemClient.Value.GetAuditEventsV3Async(request);
        }

        // Prinolor Client calls
        public Task<Result<CreateOrganizationResult>> CreateOrganizationAsync(CreateOrganizationCommand command)
        {
            // The Prinolor methods up to SearchOrganizationsAsync return the task directly. From
            // GetProfileAsync through UpdateOrganizationName they await it instead.
            return prinolorClient.Value.CreateOrganizationAsync(command);
        }

        public Task<Result<CreateUserResult>> CreateUserAsync(CreateUserCommand command)
        {
            return prinolorClient.Value.CreateUserAsync(command);
        }

        public Task<Result<DistributionListResult>> GetDistributionListAsync(string locationId, string notificationType)
        {
            // locationId and notificationType are forwarded as two separate strings, with no
            // lookup or combining done here.
            return prinolorClient.Value.GetDistributionListAsync(locationId, notificationType);
        }

        public Task<Result<OrganizationResult>> GetOrganizationAsync(string organizationId)
        {
            return prinolorClient.Value.GetOrganizationAsync(organizationId);
        }

        public Task<Result<OrganizationResult>> GetOrganizationParentAsync(string organizationId, OrganizationType parentType)
        {
            // parentType is forwarded as-is, so the Prinolor client decides which ancestor is
            // returned.
            return prinolorClient.Value.GetOrganizationParentAsync(organizationId, parentType);
        }

        public Task<Result<LocationLineageResult>> GetLocationLineageAsync(string organizationId, string locationId)
        {
            return prinolorClient.Value.GetLocationLineageAsync(organizationId, locationId);
        }

        public Task<Result<SearchOrganizationsResult>> SearchOrganizationsAsync(SearchOrganizationsQuery query)
        {
            // The query object is passed through unchanged, so any filtering rules live in the
            // Prinolor client.
            return prinolorClient.Value.SearchOrganizationsAsync(query);
        }

        public async Task<Result<UserProfileResult>> GetProfileAsync(string userId)
        {
            // Because this method is async, a failure to resolve prinolorClient, or a synchronous
            // throw from the client, is stored in the returned task. It surfaces only when the
            // caller awaits, unlike the direct-return methods above.
            return await prinolorClient.Value.GetProfileAsync(userId);
        }

        public async Task<Result<GetUsersByIdsResult>> GetUsersByIdsAsync(IEnumerable<string> userIds)
        {
            return await prinolorClient.Value.GetUsersByIdsAsync(userIds);
        }

        /// <summary>
        /// A null scopeId is forwarded unchanged to the Prinolor client.
        /// </summary>
        public async Task<Result<IsAuthorizedResult>> IsAuthorizedAsync(string userId, string permissionId, string scopeId = null)
        {
            // The result is returned unchanged, and authorization answers are not cached at this
            // layer.
            return await prinolorClient.Value.IsAuthorizedAsync(userId, permissionId, scopeId);
        }

        public async Task<Result<ListScopesResult>> ListScopesAsync(ListScopesQuery query)
        {
            return await prinolorClient.Value.ListScopesAsync(query);
        }

        public async Task<Result<OrganizationSetting>> GetOrganizationSettingAsync(string organizationId, string settingId)
        {
            return await prinolorClient.Value.GetOrganizationSettingAsync(organizationId, settingId);
        }

        public async Task<Result<GetNotificationRecipientsResult>> GetNotificationRecipientsAsync(string notificationTypeId)
        {
            return await prinolorClient.Value.GetNotificationRecipientsAsync(notificationTypeId);
        }

        public async Task<Result<UpdateOrganizationSettingResult>> UpdateOrganizationSettingAsync(UpdateOrganizationSettingCommand command)
        {
            return await prinolorClient.Value.UpdateOrganizationSettingAsync(command);
        }

        public async Task<Result<GetOrganizationBySettingResult>> GetOrganizationBySettingAsync(string settingId, string value)
        {
            return await prinolorClient.Value.GetOrganizationBySettingAsync(settingId, value);
        }
        
        public async Task<Result<GetEnabledSettingLocationsResult>> GetEnabledSettingLocationsAsync(string settingId)
        {
            return await prinolorClient.Value.GetEnabledSettingLocationsAsync(settingId);
        }

        public async Task<Result<CheckUserExistsResult>> CheckUserExists(string emailId)
        {
            // Despite the missing Async suffix, this returns a task that callers await like the
            // others. The email identifier is forwarded unchanged.
            return await prinolorClient.Value.CheckUserExists(emailId);
        }

        public async Task<Result<UserLoginResponse>> UserLogin(UserLoginRequest request)
        {
            // Login requests pass straight through, and nothing in the request is read or altered
            // here.
            return await prinolorClient.Value.UserLogin(request);
        }

        public async Task<Result<CreateUserResult>> CreateUserWithPassword(CreateUserWithPasswordCommand command)
        {
            return await prinolorClient.Value.CreateUserWithPassword(command);
        }

        public async Task<Result<UpdateOrganizationNameResponse>> UpdateOrganizationName(UpdateOrganizationNameRequest command)
        {
            return await prinolorClient.Value.UpdateOrganizationName(command);
        }

        public Task<Result<OrganizationLocaleConfig>> GetOrganizationLocaleConfigAsync(string organizationId)
        {
            // From here on the Prinolor methods return the task directly again, so resolution
            // errors are thrown synchronously at the call.
            return prinolorClient.Value.GetOrganizationLocaleConfigAsync(organizationId);
        }

        public Task<Result<UpdateOrganizationLocaleResult>> UpdateOrganizationLocaleConfigAsync(UpdateOrganizationLocaleCommand command)
        {
            return prinolorClient.Value.UpdateOrganizationLocaleConfigAsync(command);
        }

        public Task<Result<LocationCutoffTimesResult>> GetLocationCutoffTimesAsync(string organizationId)
        {
            return prinolorClient.Value.GetLocationCutoffTimesAsync(organizationId);
        }
        
        // Gcs Client calls
        public Task<Result<string>> SendEmailAsync(Email emailMessage)
        {
            // The Gcs methods resolve IGcsClient on first use and hand the message object over
            // unchanged.
            return gcsClient.Value.SendEmailAsync(emailMessage);
        }

        public Task<Result<string>> SendSmsAsync(Sms smsMessage)
        {
            return gcsClient.Value.SendSmsAsync(smsMessage);
        }

        public Task<Result<IEnumerable<string>>> SendNotificationAsync(Notification notification)
        {
            return gcsClient.Value.SendNotificationAsync(notification);
        }

        // Gsh Client calls
        public Task<Result<EnrollmentResponse>> EnrollDeviceAsync(EnrollmentRequest request)
        {
            return gshClient.Value.EnrollDeviceAsync(request);
        }

        public Task<Result<DisenrollmentResponse>> DisenrollDeviceAsync(DisenrollmentRequest request)
        {
            // Disenrolment uses the same resolved Gsh client as enrolment, so both share one
            // instance.
            return gshClient.Value.DisenrollDeviceAsync(request);
        }

        public Task<Result<EldatecDevice>> GetDeviceInfoAsync(string deviceId, string locationId)
        {
            return gshClient.Value.GetDeviceInfoAsync(deviceId, locationId);
        }

        public Task<Result<string>> SendHealthReport(DeviceHealthReport deviceHealthReport)
        {
            return gshClient.Value.SendHealthReport(deviceHealthReport);
        }

        public Task<Result<IEnumerable<DeviceTelemetry>>> GetDeviceTelemetry(string deviceId, string locationId, DateTimeOffset fromTime, DateTimeOffset toTime)
        {
            // fromTime and toTime are forwarded without checking their order or span, so any range
            // rule is enforced by the Gsh client.
            return gshClient.Value.GetDeviceTelemetry(deviceId, locationId, fromTime, toTime);
        }

        public Task<Result<EldatecDevice>> UpdateDeviceInfoAsync(DeviceUpdateRequest request)
        {
            return gshClient.Value.UpdateDeviceInfoAsync(request);
        }

        /// <summary>
        /// Test devices are excluded unless showTestDevices is set.
        /// </summary>
        public Task<Result<HealthDetails>> GetDevicesHealthDetailsAsync(IEnumerable<string> locationIds, string organizationId, bool showTestDevices = false)          
        {
            // locationIds is passed along without being enumerated here, so a lazily built
            // sequence is first evaluated inside the Gsh client.
            return gshClient.Value.GetDevicesHealthDetailsAsync(locationIds, organizationId, showTestDevices);
        }

        public Task<Result<RegistrationCodeResponse>> GenerateRegistrationCodeAsync(RegistrationCodeRequest request)
        {
            return gshClient.Value.GenerateRegistrationCodeAsync(request);
        }

        public Task<Result<RegistrationCodeResponse>> GetRegistrationCodeAsync(string code)
        {
            // The code string is the only key and is forwarded without trimming or case changes.
            return gshClient.Value.GetRegistrationCodeAsync(code);
        }

        public Task<Result<string>> DeleteRegistrationCodeAsync(string code)
        {
            return gshClient.Value.DeleteRegistrationCodeAsync(code);
        }
        
        public Task<HealthCheckResponse> GetHealthAsync()
        {
            // Unlike the other methods, this returns a bare HealthCheckResponse rather than a
            // Result. It queries only the Gsh client, so it reflects that one service's health.
            return gshClient.Value.GetHealthAsync();
        }

        // Nge Client calls
        public Task<Result<string>> GetKioskDatasetRawAsync(string datasetId, string organizationId)
        {
            // The dataset comes back as a raw string inside the Result, and no parsing happens
            // here.
            return ngeClient.Value.GetKioskDatasetRawAsync(datasetId, organizationId);
        }

        public Task<Result<LocationSummary>> GetLocationSummary(string locationId)
        {
            return ngeClient.Value.GetLocationSummary(locationId);
        }

        public Task<Result<GetLocationConfigurationResponse>> GetLocationConfigurationAsync(string locationId)
        {
            return ngeClient.Value.GetLocationConfigurationAsync(locationId);
        }

        public Task<Result<List<GetLocationConfigurationResponse>>> GetPosConnectorCatalogDetailsAsync(IEnumerable<string> locationIds)
        {
            // The Result carries a List rather than an IEnumerable, matching the Nge client's
            // signature.
            return ngeClient.Value.GetPosConnectorCatalogDetailsAsync(locationIds);
        }

        public Task<Result<LocationExperimentsResponse>> GetActiveExperimentsByLocationAsync(string locationId)
        {
            return ngeClient.Value.GetActiveExperimentsByLocationAsync(locationId);
        }

        public Task<Result<LocationBusinessHoursConfiguration>> GetLocationBusinessHourConfigurationAsync(string locationId)
        {
            return ngeClient.Value.GetLocationBusinessHourConfigurationAsync(locationId);
        }

        public Task<Result<ConcessionaireConfigResponse>> GetConcessionaireConfigAsync(string locationId)
        {
            return ngeClient.Value.GetConcessionaireConfigAsync(locationId);
        }

        public Task<Result<PosSyncIntegrationConfig>> UpdateLocationPos(UpdatePosRequest request)
        {
            return ngeClient.Value.UpdateLocationPos(request);
        }

        public Task<Result<bool>> SyncPos(string locationId, string pccId)
        {
            // locationId and pccId are forwarded unchanged. The boolean inside the Result is
            // whatever the Nge client reports.
            return ngeClient.Value.SyncPos(locationId, pccId);
        }

        public Task<Result<GetMerchantPaymentTerminalCodeResponse>> GetMerchantPaymentTerminalCode(GetMerchantPaymentTerminalCodeRequest request)
        {
            return ngeClient.Value.GetMerchantPaymentTerminalCode(request);
        }

        public Task<Result<GetMerchantPaymentTerminalCodePairStatusResponse>> GetMerchantPaymentTerminalCodePairStatus(GetMerchantPaymentTerminalCodePairStatusRequest request)
        {
            return ngeClient.Value.GetMerchantPaymentTerminalCodePairStatus(request);
        }

        public Task<Result<CompanyDetailsCore>> UpsertCompanyCore(UpdateCompanyCoreRequest request)
        {
            return ngeClient.Value.UpsertCompanyCore(request);
        }

        public Task<Result<CompanyDetailsCore>> GetCompanyCoreRequest(GetCompanyCoreRequest request)
        {
            return ngeClient.Value.GetCompanyCoreRequest(request);
        }

        public Task<Result<PaymentIntegrationConfig>> UpdateLocationPaymentIntegrationConfig(UpdateLocationPaymentIntegrationConfigRequest request)
        {
            return ngeClient.Value.UpdateLocationPaymentIntegrationConfig(request);
        }

        public Task<Result<GetLocationPaymentIntegrationsResponse>> GetLocationPaymentIntegrations(string locationId)
        {
            return ngeClient.Value.GetLocationPaymentIntegrations(locationId);
        }
        
        public Task<Result<LocationColors>> GetLocationColorConfig(string locationId)
        {
            return ngeClient.Value.GetLocationColorConfig(locationId);
        }

        public Task<Result<LocationColors>> UpsertLocationColorConfig(UpsertLocationColorsRequest request)
        {
            return ngeClient.Value.UpsertLocationColorConfig(request);
        }

        public Task<Result<GetLocationOrderTypesResponse>> GetLocationOrderTypesAsync(string locationId)
        {
            return ngeClient.Value.GetLocationOrderTypesAsync(locationId);
        }
        
        public Task<Result<GetSettlementTransactionsResponse>> GetSettlementTransactionsAsync(GetSettlementTransactionsRequest request)
        {
            return ngeClient.Value.GetSettlementTransactionsAsync(request);
        }

        public Task<Result<UpdateSettlementTransactionsResponse>> UpdateSettlementTransactions(UpdateSettlementTransactionsRequest request)
        {
            // Reads and updates of settlement transactions both go through the same lazily
            // resolved Nge client.
            return ngeClient.Value.UpdateSettlementTransactions(request);
        }

        public Task<Result<UpdatePaymentCaptureResponse>> UpdatePaymentCapture(UpdatePaymentCaptureRequest request)
        {
            return ngeClient.Value.UpdatePaymentCapture(request);
        }

        public Task<Result<CaptureTransaction>> GetCaptureTransactionAsync(string locationId, string orderEventId)
        {
            return ngeClient.Value.GetCaptureTransactionAsync(locationId, orderEventId);
        }

        public Task<Result<object>> TriggerKioskSyncAsync(string locationId)
        {
            // The Result carries an untyped object, so callers must know what the Nge client
            // places in it.
            return ngeClient.Value.TriggerKioskSyncAsync(locationId);
        }

        /// <summary>
        /// The defaults of 24 hours and 10 samples are applied here and forwarded as-is.
        /// </summary>
        public Task<Result<KioskDetailsResponse>> GetKioskDetailsAsync(string locationId, string kioskId, int metricsHours = 24, int sampleSize = 10)
        {
            // metricsHours and sampleSize get no range checks here, so zero or negative values
            // reach the Nge client as given.
            return ngeClient.Value.GetKioskDetailsAsync(locationId, kioskId, metricsHours, sampleSize);
        }

        /// <summary>
        /// Uses the same defaults as GetKioskDetailsAsync.
        /// </summary>
        public Task<Result<KioskDetailsResponse>> GetKioskDetailsByKioskIdAsync(string kioskId, int metricsHours = 24, int sampleSize = 10)
        {
            // Same as GetKioskDetailsAsync, but the kiosk is identified without a locationId.
            return ngeClient.Value.GetKioskDetailsByKioskIdAsync(kioskId, metricsHours, sampleSize);
        }

        public Task<Result<string>> GetMenuDatasetAsync(string datasetId, string organizationId)
        {
            // The two Gms methods have no section marker of their own. Both go through gmsClient,
            // which is resolved on first use.
            return gmsClient.Value.GetMenuDatasetAsync(datasetId, organizationId); 
        }

        public Task<Result<IEnumerable<MenuItemDetails>>> GetMenuItemDetailsAsync(MenuItemsRequest request)
        {
            return gmsClient.Value.GetMenuItemDetailsAsync(request);
        }

        /// <summary>
        /// cacheCollection is a flag mask. A client takes part when any of its Collection bits
        /// overlap the mask, so All selects every client whose Collection is non-zero. A client
        /// with Collection 0 is never queried.
        /// </summary>
        public async Task<Result<GetNamesResult>> GetNamesAsync(GetNamesRequest query, CacheCollection cacheCollection = CacheCollection.All)
        {
            // ToList starts every lookup immediately, so the calls run concurrently before WhenAll
            // is awaited.
            var collections = cacheClients.Value.Where(client => client != null && (cacheCollection & client.Collection) != 0)
                .Select(client => client.GetNamesAsync(query))
                .ToList();

            // WhenAll throws if any lookup faults, but only after all of them have finished.
            // Swallowing that exception keeps the successful results usable, and every task is
            // complete by the time they are read below.
            try
            {
                // After this line every task in collections has finished, whether it succeeded or
                // faulted. Example of the merge below: client A returns k1→a and k2→b, and client
                // B returns k2→c. GroupBy keeps source order, so First picks A's value and Items
                // is k1→a, k2→b. If A had faulted, Items would be k2→c. Which client wins a shared
                // key therefore depends on the order of the scanned list.
                await Task.WhenAll(collections);
            }
            catch
            {
                // Failed cache clients are skipped below.
            }

            // With no matching clients, or when every lookup faults, Items is an empty dictionary,
            // not null, and no error is reported.
            return new Result<GetNamesResult>
            {
                Data = new GetNamesResult
                {
                    Items = collections.Where(x => x.Exception == null)
                        .Select(x => x.Result)
                        .SelectMany(x => x)
                        .GroupBy(x => x.Key)
                        .ToDictionary(g => g.Key, g => g.First().Value)
                }
            };
        }

        /// <summary>
        /// Finds every loaded class that implements ICacheClient, then resolves each interface
        /// those classes implement from the container. This lets registrations made under a derived
        /// interface be found. Interfaces that are not registered, or whose service is not an
        /// ICacheClient, resolve to null and are dropped.
        /// </summary>
        private IEnumerable<ICacheClient> LoadCachedClients(IServiceProvider provider)
        {
            // Each matching class lists ICacheClient among its interfaces, so a service registered
            // directly as ICacheClient is also found, and GetService returns only the last
            // registration for a type. Abstract classes pass the IsClass test too, so their
            // interfaces are tried as well. If GetTypes throws for any loaded assembly, the
            // exception leaves this scan and the Lazy caches it, so every later GetNamesAsync call
            // rethrows it.
            var cacheType = typeof(ICacheClient);
            // A class implementing several resolvable interfaces, or several classes sharing an
            // interface, can yield the same service more than once. Each copy is queried
            // separately in GetNamesAsync.
            var types = AppDomain.CurrentDomain.GetAssemblies()
                .SelectMany(s => s.GetTypes())
                .Where(p => cacheType.IsAssignableFrom(p) && p.IsClass)
                .SelectMany(x => x.GetInterfaces())
                .Select(i => provider.GetService(i) as ICacheClient)
                .Where(c => c != null)
                .ToList();

            // The list is fully built before it is returned, so the container is queried once per
            // instance. GetNamesAsync reuses these same service objects on every call.
            return types;
        }

        // Gas Client

        // Get survey by date summary
        public Task<Result<ItemSentimentSurveySummaryRes>> GetItemSurveyByDateSummary(string startDate, string endDate)
        {
            // The dates are strings passed without parsing, so their format is whatever the Gas
            // client accepts.
            return gasClient.Value.GetItemSurveyByDateSummary(startDate, endDate);
        }

        // Get survey by organization Id
        public Task<Result<ItemSentimentSurveySummaryRes>> GetItemSurveyByOrganizationSummary(string organizationId, string startDate, string endDate)
        {
            // Same as the date summary but narrowed to one organizationId. All three strings are
            // forwarded unchanged.
            return gasClient.Value.GetItemSurveyByOrganizationSummary(organizationId, startDate, endDate);
        }
    }
}
