/*
 * Forwards POS webhook notifications to a Service Bus queue and to the POS service's HTTP API. The
 * notification methods serialize an event to JSON and send it through one shared sender.
 * Configuration lookups go through the config and webhook API clients, and their results are held
 * in an in-memory cache for five minutes. Menu change notifications take the longest path. A
 * static guard per configuration blocks overlapping runs; then either a timed sync is scheduled,
 * or the live and stored menus are hashed and compared to decide between sending an update event
 * and recording a success snapshot group. Order status changes are sent only after the API accepts
 * a deduplication record.
 */
using Azure.Messaging.ServiceBus;
using Google.Protobuf.WellKnownTypes;
using Eldatec.Pos.Data;
using Eldatec.Pos.Service.Client;
using Eldatec.Pos.Service.Client.Models;
using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Logging;
using Pos.Interface.Models;
using Pos.Sdk.Protos;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Security.Cryptography;
using System.Text.Json;

namespace Pos.Sdk
{
    public class ServiceBusPosWebhookServiceClient : IPosWebhookService
    {
        /// <summary>
        /// Connection built from the connection string by the first constructor; the sender for the
        /// queue is created from it.
        /// </summary>
        private readonly ServiceBusClient client;
        private readonly ServiceBusSender sender;
        private readonly IPosServiceWebhookApiClient posServiceWebhookApiClient;
        private readonly IPosServiceConfigClient posServiceConfigClient;
        private readonly ILogger<ServiceBusPosWebhookServiceClient> logger;
        private readonly IMemoryCache memoryCache;
        private const string MenuSyncTimerKey = "menuSyncTimer";
        /// <summary>
        /// Static, so all instances in the process share it. A configuration id is present only
        /// while MenuChangedAsync is running for it and is removed in that method's finally block.
        /// It therefore blocks overlapping calls for the same id, not later repeats. The bool value
        /// is not read.
        /// </summary>
        private static readonly ConcurrentDictionary<string, bool> ProcessedNotificationIds = new();
        private static readonly ConcurrentDictionary<string, bool> ProcessedPos86NotificationIds = new();
        /// <summary>
        /// Absolute expiration applied to both cached lookups, the search reply and the single
        /// configuration.
        /// </summary>
        private static readonly TimeSpan CacheDuration = TimeSpan.FromMinutes(5);

        /// <summary>
        /// Builds its own client and a sender bound to the given queue name.
        /// </summary>
        public ServiceBusPosWebhookServiceClient(ILogger<ServiceBusPosWebhookServiceClient> logger, IPosServiceWebhookApiClient posServiceWebhookApiClient, string serviceBusConnectionString, string queueName, IPosServiceConfigClient posServiceConfigClient, IMemoryCache memoryCache)
        {
            client = new ServiceBusClient(serviceBusConnectionString);
            sender = client.CreateSender(queueName);
            this.posServiceWebhookApiClient = posServiceWebhookApiClient;
            this.posServiceConfigClient = posServiceConfigClient;
            this.logger = logger;
            this.memoryCache = memoryCache;
        }

        /// <summary>
        /// Takes a ready-made sender instead of building one from a connection string, so several
        /// components can send through the same queue sender.
        /// </summary>
        public ServiceBusPosWebhookServiceClient(ILogger<ServiceBusPosWebhookServiceClient> logger, IPosServiceWebhookApiClient posServiceWebhookApiClient, ServiceBusSender sender, IPosServiceConfigClient posServiceConfigClient, IMemoryCache memoryCache)
        {
            this.sender = sender;
            this.posServiceWebhookApiClient = posServiceWebhookApiClient;
            this.posServiceConfigClient = posServiceConfigClient;
            this.logger = logger;
            this.memoryCache = memoryCache;
        }

        public async Task<GetIntegrationConfigReply> SearchIntegrationConfigAsync(GetIntegrationConfigRequest request)
        {
            // One cache entry per POS name and merchant id pair, for example
            // "SearchIntegrationConfig:A:42" for name A and merchant 42.
            var cacheKey = $"SearchIntegrationConfig:{request.PosName}:{request.PosMerchantId}";

            // A cache hit returns the stored reply object without calling the API.
            if (memoryCache.TryGetValue(cacheKey, out GetIntegrationConfigReply cachedResponse))
            {
                return cachedResponse;
            }

            var response = await posServiceWebhookApiClient.SearchConnectorConfigs(new PosConnectorConfigSearchBody(request.PosName, request.PosMerchantId));
            // Adds the search result to the reply's repeated integration config list.
            var reply = new GetIntegrationConfigReply { PosIntegrationConfigs = { response } };

            // The reply is cached whatever it contains, including an empty result, so a new
            // configuration can take up to five minutes to appear.
            memoryCache.Set(cacheKey, reply, CacheDuration);

            return reply;
        }

        public async Task<PosIntegrationConfig?> GetIntegrationConfigAsync(string posConnectorConfigurationId)
        {
            var cacheKey = $"GetIntegrationConfig:{posConnectorConfigurationId}";

            if (memoryCache.TryGetValue(cacheKey, out PosIntegrationConfig? cachedConfig))
            {
                return cachedConfig;
            }

            var response = await posServiceConfigClient.GetPosConnectorConfigurationAsync(posConnectorConfigurationId);

            // A missing configuration is not cached, so the next call asks the service again.
            if (response == null)
            {
                return null;
            }

            // Maps the service DTO onto the protobuf config. Null strings become empty strings
            // because generated protobuf string setters reject null. Config field values are
            // stringified, with nulls becoming "". Each token is built only when its TokenValue is
            // present. SpecifyKind relabels the expiration as UTC without shifting it, which
            // Timestamp.FromDateTime requires, so the stored value is taken to be UTC already.
            var config = new PosIntegrationConfig
            {
                PosTypeName = response.IntegrationDefinitionId,
                PosContext = new PosContext
                {
                    BlobSasTokenUri = response.ProxyConfig?.BlobSasTokenUri ?? string.Empty,
                    LocationId = response.LocationId?.ToString() ?? string.Empty,
                    CompanyId = response.CompanyId?.ToString() ?? string.Empty,
                    PosConnectorConfigurationId = response.Id,
                    PosConnectorConfigurationName = response.ConfigurationName ?? string.Empty
                }
                ,
                Options =
                {
                    response.ConfigFields.ToDictionary(a => a.Key, a => a.Value?.ToString() ?? string.Empty)
                },
                PosCredentials = response.PosCredentials != null
                    ? new PosAcquiredCredentials
                    {
                        PosCredentialMetadata = response.PosCredentials.PosCredentialMetadata ?? string.Empty,
                        RefreshToken = response.PosCredentials.PosRefreshToken != null && response.PosCredentials.PosRefreshToken.TokenValue != null
                            ? new PosAcquiredCredentialToken
                            {
                                TokenValue = response.PosCredentials.PosRefreshToken.TokenValue,
                                ExpirationTime = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(DateTime.SpecifyKind(response.PosCredentials.PosRefreshToken.ExpirationTime, DateTimeKind.Utc))
                            }
                            : null,
                        AccessToken = response.PosCredentials.PosAccessToken != null && response.PosCredentials.PosAccessToken.TokenValue != null
                            ? new PosAcquiredCredentialToken
                            {
                                TokenValue = response.PosCredentials.PosAccessToken.TokenValue,
                                ExpirationTime = Google.Protobuf.WellKnownTypes.Timestamp.FromDateTime(DateTime.SpecifyKind(response.PosCredentials.PosAccessToken.ExpirationTime, DateTimeKind.Utc))
                            }
                            : null
                    }
                    : null
            };

            // Despite its name, this holds the access token, not a time.
            var expirationTime = config.PosCredentials?.AccessToken;

            // A config whose access token expires within the next hour, or has already expired, is
            // returned but not cached, so a near-expiry token is not served from cache. Example:
            // at 10:00 UTC, an expiry of 10:45 skips the cache and an expiry of 11:30 is cached. A
            // config with no access token is cached.
            if (!string.IsNullOrEmpty(expirationTime?.TokenValue) &&
                expirationTime?.ExpirationTime != null &&
                expirationTime.ExpirationTime.ToDateTime() <= DateTime.UtcNow.AddHours(1))
            {
                return config;
            }

            memoryCache.Set(cacheKey, config, CacheDuration);

            return config;
        }

        public async Task MenuChangedAsync(ChangedRequest request)
        {
            var configId = request.PosConnectorConfigurationId;

            // TryAdd fails while another call for the same configuration id is still in progress,
            // and this call then returns without doing anything.
            if (!ProcessedNotificationIds.TryAdd(configId, true))
            {
                logger.LogInformation("Notification for PosConnectorConfigurationId {ConfigId} is already processed.", configId);
                return;
            }

            try
            {
                var integrationConfig = await posServiceConfigClient.GetPosConnectorConfigurationAsync(configId);

                if (integrationConfig is null)
                {
                    logger.LogWarning("PosConnectorConfiguration not found for PosConnectorConfigurationId {ConfigId}.", configId);
                    return;
                }

                // Reads the menuSyncTimer field as a TimeSpan. If the key is missing,
                // FirstOrDefault yields a pair with a null Value, the parse of "" fails, and the
                // immediate path below runs. A value such as "00:15:00" gives 15 minutes, so the
                // call records a Menu webhook entry and schedules a sync instead of comparing
                // menus. Zero or negative values also fall through to the immediate path.
                if (TimeSpan.TryParse(integrationConfig.ConfigFields.FirstOrDefault(t => t.Key == MenuSyncTimerKey).Value?.ToString() ?? string.Empty, out var time) && time.TotalMinutes > 0)
                {
                    var currentDateTime = DateTime.UtcNow;

                    await posServiceWebhookApiClient.CreatePosWebhookInfo(new PosWebhookInfoDto
                    {
                        PosConnectorConfigurationId = configId,
                        EventType = "Menu",
                        CreatedOn = currentDateTime
                    });

                    // Sets the next sync time only if none is set yet; the event is not sent on
                    // this path.
                    await UpdatePosConnectorConfigurationAsync(integrationConfig, currentDateTime, time);

                    return;
                }

                // Returns true also when either menu is missing or the comparison throws, so
                // uncertainty leads to sending the update event.
                var isMenuChanged = await CheckMenuChangedAsync(integrationConfig, configId);

                if (!isMenuChanged)
                {
                    logger.LogInformation("Menu has not changed for PosConnectorConfigurationId {ConfigId}. Creating success snapshot group.", configId);
                    
                    // This failure is caught here so it is logged with its own message and does
                    // not reach the outer handler.
                    try
                    {
                        await posServiceWebhookApiClient.CreateSuccessSnapshotGroupAsync(
                            configId,
                            null,
                            SnapshotSource.Webhook,
                            "No changes detected. Sync not required."
                        );
                    }
                    catch (Exception ex)
                    {
                        logger.LogError(ex, "Failed to create success snapshot group for PosConnectorConfigurationId {ConfigId}", configId);
                    }
                    
                    return;
                }

                var message = new InternalPosServicePosMenuUpdatedEvent
                {
                    PosConnectorConfigurationId = configId
                };

                var messageJson = JsonSerializer.Serialize(message);

                logger.LogInformation("Menu has changed for PosConnectorConfigurationId {ConfigId}. Sending event: {Message}", configId, messageJson);

                // This is the only path in the method that publishes the menu updated event.
                await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Error processing MenuChangedAsync for PosConnectorConfigurationId {ConfigId}", configId);
            }
            finally
            {
                // Runs on every exit, including the early returns, so the guard for this id is
                // released and later notifications are processed.
                ProcessedNotificationIds.TryRemove(configId, out var removed);
            }
        }

        /// <summary>
        /// Compares the live filtered menu with the stored snapshot by SHA-256 hash of their raw
        /// bytes. Each outcome, including errors, is also sent to the event log together with the
        /// file names involved.
        /// </summary>
        private async Task<bool> CheckMenuChangedAsync(PosConnectorConfigurationDto integrationConfig, string posConnectorConfigurationId)
        {
            try
            {
                // Both requests start before either is awaited, so the two fetches run
                // concurrently.
                var liveMenuTask = posServiceWebhookApiClient.GetFilteredMenuRawAsync(posConnectorConfigurationId);
                var storedMenuTask = posServiceWebhookApiClient.GetStoredFilteredMenuRawAsync(posConnectorConfigurationId);

                await Task.WhenAll(liveMenuTask, storedMenuTask);

                // The tasks have already completed, so these awaits only unwrap the results or
                // rethrow a fault.
                var liveFilteredMenuRaw = await liveMenuTask;
                var posMenuSnapshotRaw = await storedMenuTask;

                // No live data is treated as a change, so a sync runs instead of being skipped.
                if (liveFilteredMenuRaw?.Data == null || liveFilteredMenuRaw.Data.Length == 0)
                {
                    logger.LogInformation("No live filtered menu data available for PosConnectorConfigurationId {ConfigId}.", posConnectorConfigurationId);
                    LogMenuChangeDetectionEventAsync(integrationConfig, liveFilteredMenuRaw?.FileName, posMenuSnapshotRaw?.FileName, true, "No live filtered menu data available.");
                    return true;
                }

                // A missing stored snapshot, such as on a first sync, also counts as a change.
                if (posMenuSnapshotRaw?.Data == null || posMenuSnapshotRaw.Data.Length == 0)
                {
                    logger.LogInformation("No stored filtered menu data available for PosConnectorConfigurationId {ConfigId}.", posConnectorConfigurationId);
                    LogMenuChangeDetectionEventAsync(integrationConfig, liveFilteredMenuRaw?.FileName, posMenuSnapshotRaw?.FileName, true, "No stored filtered menu data available (first sync or stored snapshot missing).");
                    return true;
                }

                // Both hashes are 64-character uppercase hex strings, so equal byte arrays give
                // equal strings.
                var liveHash = ComputeSHA256Hash(liveFilteredMenuRaw.Data);
                var storedHash = ComputeSHA256Hash(posMenuSnapshotRaw.Data);

                logger.LogInformation("Menu hash comparison for PosConnectorConfigurationId {ConfigId}: Live={LiveHash}, Stored={StoredHash}", posConnectorConfigurationId, liveHash, storedHash);

                // Any difference in the raw bytes counts as a change, even one that leaves the
                // menu's meaning the same, such as reordered JSON.
                var hasChanges = !string.Equals(liveHash, storedHash, StringComparison.OrdinalIgnoreCase);
                var reason = hasChanges ? "Live and stored filtered menu hashes differ." : "Live and stored filtered menu hashes match.";

                LogMenuChangeDetectionEventAsync(integrationConfig, liveFilteredMenuRaw.FileName, posMenuSnapshotRaw.FileName, hasChanges, reason);

                return hasChanges;
            }
            catch (Exception ex)
            {
                // A failed fetch or hash also returns true, so the caller sends the update event
                // rather than recording "no changes".
                logger.LogInformation(ex, "Error checking menu changes for PosConnectorConfigurationId {ConfigId}. Defaulting to creating snapshot.", posConnectorConfigurationId);
                LogMenuChangeDetectionEventAsync(integrationConfig, null, null, true, "Error while checking menu changes; defaulting to creating snapshot. " + ex.Message);
                return true;
            }
        }

        /// <summary>
        /// Writes one Info entry to the POS service event log. Its summary wording depends on
        /// whether a change was found, and its Data holds the same facts as JSON. Failures are
        /// logged and not rethrown, and a null configuration is skipped.
        /// </summary>
        private async Task LogMenuChangeDetectionEventAsync(PosConnectorConfigurationDto connectorConfig, string liveFileName, string storedFileName, bool hasMenuChanged, string reason)
		{
			if (connectorConfig is null)
			{
				return;
			}

			try
			{
				var message = hasMenuChanged
					? $"Menu changes detected for POS connector configuration '{connectorConfig.Id}'. Reason: {reason}"
					: $"Menu change check completed. No changes detected for POS connector configuration '{connectorConfig.Id}'. Reason: {reason}";

				// A missing company or location id is sent as an empty string.
				var eventLog = new EventLogRequest
				{
					CompanyId = connectorConfig.CompanyId?.ToString() ?? string.Empty,
					LocationId = connectorConfig.LocationId?.ToString() ?? string.Empty,
					Events =
					[
						new EventLog
						{
							// Instant uses the round-trip "O" format, which keeps the UTC offset.
							Category = "Menu Changed",
							Type = "MenuChangeDetection",
							Severity = EventLogLevel.Info,
							Summary = message,
							Data = JsonSerializer.Serialize(new
							{
								PosConnectorConfigurationId = connectorConfig.Id,
								LiveFileName = liveFileName,
								StoredFileName = storedFileName,
								HasMenuChanged = hasMenuChanged,
								Reason = reason
							}),
							Instant = DateTimeOffset.UtcNow.ToString("O")
						}
					]
				};

				await posServiceWebhookApiClient.EventLogsAsync(eventLog);
			}
			catch (Exception ex)
			{
				logger.LogError(ex, "Failed to log menu change detection event for PosConnectorConfigurationId: {PosConnectorConfigurationId}", connectorConfig.Id);
			}
		}

		/// <summary>
		/// SHA-256 yields 32 bytes, which Convert.ToHexString turns into 64 uppercase hex
		/// characters.
		/// </summary>
		private static string ComputeSHA256Hash(byte[] data)
		{
			using var sha256 = SHA256.Create();
			var hashBytes = sha256.ComputeHash(data);
			return Convert.ToHexString(hashBytes);
		}

		/// <summary>
		/// Schedules the next webhook-driven sync at now plus the timer. For example, 12:00 UTC
		/// with a 15-minute timer gives 12:15. If a next sync time is already set, it is left alone
		/// and an empty DTO is returned without calling the service, so repeated notifications
		/// inside the window do not push the sync back.
		/// </summary>
		private async Task<PosConnectorConfigurationDto> UpdatePosConnectorConfigurationAsync(PosConnectorConfigurationUpdateDto posConnectorConfiguration, DateTime currentDateTime, TimeSpan time)
		{
			if (posConnectorConfiguration.WebhookNextSyncTime.HasValue)
			{
				return new PosConnectorConfigurationDto();
			}

			posConnectorConfiguration.WebhookNextSyncTime = currentDateTime.AddMinutes(time.TotalMinutes);

			return await posServiceConfigClient.UpdatePosConnectorConfigurationAsync(posConnectorConfiguration);
		}

		public async Task SendOrderSubmitNotification(InternalPosServicePosOrderSubmitSucceededEvent message)
        {
            // Passing null options uses the serializer's default settings.
            var messageJson = JsonSerializer.Serialize(message, (JsonSerializerOptions)null);
            logger.LogInformation($"Sending SendOrderSubmitNotification event: {messageJson}");
            await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
        }

        /// <summary>
        /// Overload for the failed-submit event; it serializes and sends the same way as the
        /// success overload.
        /// </summary>
        public async Task SendOrderSubmitNotification(InternalPosServicePosOrderSubmitFailedEvent message)
        {
            var messageJson = JsonSerializer.Serialize(message, (JsonSerializerOptions)null);
            logger.LogInformation($"Sending SendOrderSubmitNotification event: {messageJson}");
            await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
        }

        /// <summary>
        /// Runs the record update and the queue message concurrently. The record update catches its
        /// own errors, so only a send failure reaches the caller through WhenAll.
        /// </summary>
        public async Task UpsertWebhookOrderAsync(WebhookOrderRequest request)
        {
            await Task.WhenAll(
                    UpdateOrderRecordAsync(request),
                    SendWeebhoodUpdateMessageAsync(request)
                );
        }

        /// <summary>
        /// Errors are logged here and not rethrown, so a failed record update does not fault the
        /// combined task.
        /// </summary>
        private async Task UpdateOrderRecordAsync(WebhookOrderRequest request)
        {
            try
            {
                await posServiceWebhookApiClient.UpdatedWebhookOrderRecordStatusAsync(new UpdateOrderWebhookRecordRequest
                {
                    PosConnectorConfigurationId = request.PosConnectorConfigurationId,
                    WebhookOrderId = request.WebhookOrderId,
                    ReferenceId = request.ReferenceId,
                    PosTypeId = request.PosTypeId,
                    Attributes = request.Attributes.ToDictionary(a => a.Key, a => a.Value)
                });
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Error updating order record");
            }
        }

        private async Task SendWeebhoodUpdateMessageAsync(WebhookOrderRequest request)
        {
            // Carries the same fields as the record update, with Attributes copied into a new
            // dictionary.
            var message = new InternalPosServicePosOrderUpdatedEvent
            {
                PosConnectorConfigurationId = request.PosConnectorConfigurationId,
                WebhookOrderId = request.WebhookOrderId,
                ReferenceId = request.ReferenceId,
                PosTypeId = request.PosTypeId,
                Attributes = request.Attributes.ToDictionary(a => a.Key, a => a.Value)
            };

            var messageJson = JsonSerializer.Serialize(message);
            logger.LogInformation($"Sending SendOrderSubmitNotification event: {messageJson}");
            await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
        }

        /// <summary>
        /// Passes the search through to the webhook API without caching.
        /// </summary>
        public async Task<WebhookOrderStatusReply> GetWebhookOrderRecordStatusAsync(WebhookOrderStatusRequest request)
        {
            return await posServiceWebhookApiClient.GetOrderWebhook(new PosConnectorOrderWebhookSearchBody(request.WebhookOrderId, request.PosConnectorConfigurationId, request.PosTypeId));
        }

        /// <summary>
        /// Unlike Pos86ChangedAsync, this has no guard against duplicates, so each call sends one
        /// event.
        /// </summary>
        public async Task Item86StatusChanged(Item86StatusChangeRequest request)
        {
            var message = new InternalPosServicePos86StatusUpdatedEvent
            {
                PosConnectorConfigurationId = request.PosConnectorConfigurationId,
                MenuItemId = request.MenuItemId,
                IsOutOfStock = request.IsOutOfStock
            };

            var messageJson = JsonSerializer.Serialize(message);

            logger.LogInformation($"Sending Item86StatusChanged event: {messageJson}");

            await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
        }

        public async Task SendAuditEventAsync(InternalPosServiceAuditEvent auditEvent)
        {
            var messageJson = JsonSerializer.Serialize(auditEvent);

            logger.LogInformation($"Sending AuditEvent event: {messageJson}");

            await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
        }

        public async Task<GetMenuReply> GetLatestMenuSnapshotAsync(GetLatestMenuSnapshotRequest request)
        {
            return await posServiceWebhookApiClient.GetLatestMenuSnapshot(request.PosConnectorConfigurationId);
        }

        public async Task<PosMenuDto?> GetLatestMenuSnapshotDtoAsync(GetLatestMenuSnapshotRequest request)
        {
            return await posServiceWebhookApiClient.GetLatestMenuSnapshotDto(request.PosConnectorConfigurationId);
        }

        public async Task Pos86ChangedAsync(ChangedRequest request)
        {
            // Uses its own static guard, separate from the menu one, so a menu notification and an
            // item-availability (86) notification for the same configuration can run at the same
            // time. As in MenuChangedAsync, only overlapping calls are suppressed.
            if (!ProcessedPos86NotificationIds.TryAdd(request.PosConnectorConfigurationId, true))
            {
                logger.LogInformation("Notification for PosConnectorConfigurationId " + request.PosConnectorConfigurationId + " is already processed.");
                return;
            }

            try
            {
                var message = new InternalPosServicePos86UpdatedEvent
                {
                    PosConnectorConfigurationId = request.PosConnectorConfigurationId
                };

                var messageJson = JsonSerializer.Serialize(message);

                logger.LogInformation($"Sending Pos86ChangedAsync event: {messageJson}");

                await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Error sending Pos86ChangedAsync event for PosConnectorConfigurationId " + request.PosConnectorConfigurationId);
            }
            finally
            {
                // Releases the guard whether or not the send succeeded.
                ProcessedPos86NotificationIds.TryRemove(request.PosConnectorConfigurationId, out var removed);
            }
        }

        public async Task OrderStatusChanged(OrderStatusChangeRequest request)
        {
            try
            {
                var posWebhookEventDto = new PosWebhookEventDto
                {
                    PosConnectorConfigurationId = request.PosConnectorConfigurationId,
                    LocationId = request.LocationId,
                    OrderId = request.OrderId,
                    OrderStatus = request.OrderStatus,
                    EventType = WebhookEventType.OrderStatusChanged,
                    DeduplicationKey = request.DeduplicationKey
                };

                // The API stores the event under its DeduplicationKey, and its status code decides
                // whether the event goes out.
                var response = await posServiceWebhookApiClient.CreateUniquePosWebhookEventAsync(posWebhookEventDto);

                // Only a 201 Created response sends the queue event. Any other status, such as a
                // 409 Conflict for a key already stored, is logged as a warning and nothing is
                // sent.
                if (response.StatusCode == HttpStatusCode.Created)
                {
                    var message = new InternalPosServicePosOrderStatusChangedEvent
                    {
                        LocationId = request.LocationId,
                        OrderId = request.OrderId,
                        OrderStatus = request.OrderStatus,
                        PosConnectorConfigurationId = request.PosConnectorConfigurationId
                    };

                    var messageJson = JsonSerializer.Serialize(message);
                    logger.LogInformation("Sending OrderStatusChanged event: {Message}", messageJson);

                    await sender.SendMessageAsync(new ServiceBusMessage(messageJson));
                }
                else
                {
                    string responseBody = string.Empty;

                    try
                    {
                        // A failure to read the body is ignored so the warning below is still
                        // logged.
                        responseBody = await response.Content.ReadAsStringAsync();
                    }
                    catch
                    {
                    }

                    // An empty 409 body is given explanatory text so the log shows that the event
                    // was a duplicate.
                    if (response.StatusCode == HttpStatusCode.Conflict && string.IsNullOrWhiteSpace(responseBody))
                    {
                        responseBody = "Duplicate webhook event - conflict returned with no body.";
                    }

                    logger.LogWarning(
                        "Failed to create unique webhook event. Status: {StatusCode}, Reason: {ReasonPhrase}, Request: {RequestBody}, ResponseBody: {ResponseBody}",
                        response.StatusCode,
                        response.ReasonPhrase,
                        JsonSerializer.Serialize(posWebhookEventDto),
                        responseBody
                    );
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers do not see failures from this
                // method.
                logger.LogError(ex, "Unexpected error occurred for OrderId: {OrderId}", request.OrderId);
            }
        }

        /// <summary>
        /// Passes the request through to the webhook API without caching.
        /// </summary>
        public async Task<MenuMappingResponse> GetMenuMappingAsync(string posConnectorConfigurationId)
        {
            return await posServiceWebhookApiClient.GetMenuMapping(posConnectorConfigurationId);
        }
    }
}
