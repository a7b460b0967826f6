/*
 * Implements IPosIntegrationConfigInteractor for NCR Aloha: it validates a location's settings,
 * subscribes and unsubscribes NCR webhooks, publishes the integration manifest and reports health.
 * Each per-location call converts the incoming PosIntegrationConfig to NCRIntegrationConfiguration
 * and hands it to NCRMenuClient or NCRWebhookClient for the network work. The webhook calls derive
 * one subscription name from the environment setting and the connector configuration ID. They
 * check whether the order subscription already exists before creating or removing both
 * subscriptions. Progress and results go out as fire-and-forget events through the event worker,
 * so logging never changes a reply.
 */
using Eldatec.Platform.Core.Health;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Diagnostics.HealthChecks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Pos.Interface.GEM;
using Pos.NCR;
using Pos.NCR.Models;
using Pos.Sdk;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using HealthStatus = Pos.Sdk.Protos.HealthStatus;
using PosContext = Pos.Sdk.Protos.PosContext;

namespace Pos.NCR
{
    /// <summary>
    /// Holds only injected collaborators and a fixed log prefix, so one instance can serve many
    /// locations; all per-location data arrives in each PosIntegrationConfig argument.
    /// </summary>
    public class NCRConfigInteractor : IPosIntegrationConfigInteractor
    {

        private readonly NCRMenuClient menuClient;
        private readonly NCRWebhookClient webhookClient;
        private readonly IPosEventWorker eventWorker;
        private readonly IPosSdkConfigService posSdkConfigService;
        private readonly IConfiguration configuration;
        private readonly HealthCheckService healthCheck;
        /// <summary>
        /// Prepended to each event summary written here, e.g. Prefix plus " Health Status Request"
        /// gives "NCR -  Health Status Request".
        /// </summary>
        private string Prefix = "NCR - ";
        public NCRConfigInteractor(NCRMenuClient menuClient, NCRWebhookClient webhookClient,
            IPosEventWorker eventWorker, IPosSdkConfigService posSdkConfigService, IConfiguration config,
            HealthCheckService healthCheck)
        {
            this.menuClient = menuClient;
            this.webhookClient = webhookClient;
            this.eventWorker = eventWorker;
            this.posSdkConfigService = posSdkConfigService;
            this.configuration = config;
            this.healthCheck = healthCheck;
        }

        /// <summary>
        /// Validates in two stages. First it checks all four required fields, and if any is empty
        /// it returns those errors without calling NCR. Then it does a live menu read and checks
        /// the webhook prerequisites. Problems are collected rather than stopping at the first, and
        /// IsValid is true only when the list ends empty.
        /// </summary>
        public async Task<CheckConfigurationReply> CheckIntegrationConfiguration(PosIntegrationConfig posIntegrationConfig)
        {
            // The typed configuration is rebuilt from the incoming config on every call; nothing
            // is cached between calls.
            var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();

            // Check required fields
            var errors = new List<string>();
            if (string.IsNullOrEmpty(ncrConfig.Organization))
            {
                errors.Add("NCR Organization is required");
            }
            if (string.IsNullOrEmpty(ncrConfig.EnterpriseUnit))
            {
                errors.Add("NCR EnterpriseUnit is required");
            }
            if (string.IsNullOrEmpty(ncrConfig.SharedKey))
            {
                errors.Add("NCR SharedKey is required");
            }
            if (string.IsNullOrEmpty(ncrConfig.SecretKey))
            {
                errors.Add("NCR SecretKey is required");
            }

            if (errors.Any())
            {
                return new CheckConfigurationReply()
                {
                    IsValid = false,
                    ValidationErrors = { errors }
                };
            }

            // Then check connection details
            try
            {
                // The menu read also serves as the connection test: any exception from it becomes
                // a validation error through the catch blocks below instead of escaping to the
                // caller.
                var menus = await menuClient.ReadMenu(ncrConfig);
                // An empty menu list is reported here. If a menu name is also set, the name check
                // below adds a second error whose option list is empty.
                if (menus.Count == 0)
                {
                    errors.Add("No Menu found for this location");
                }
                // With a menu name set, at least one menu must have that DisplayName; without one,
                // exactly one menu must exist. Example: menus Lunch and Dinner with no name give
                // "...Options are Lunch, Dinner".
                if (ncrConfig.IsMenuNameDefined())
                {
                    // If a menu name has been defined, verify there is a menu that matches the name
                    if (!menus.Any(m => m.DisplayName == ncrConfig.MenuName))
                    {
                        errors.Add($"No menu named '{ncrConfig.MenuName}' found. Options are {string.Join(", ", menus.Select(m => m.DisplayName))}");
                    }
                }
                else
                {
                    // If no menu name has been defined, verify that only 1 menu is available
                    if (menus.Count > 1)
                    {
                        errors.Add($"No Menu Name defined, but multiple menus have been found. Options are {string.Join(", ", menus.Select(m => m.DisplayName))}");
                    }
                }

                // Check webhook subscription status
                if (!errors.Any())
                {
                    var hostUrl = posSdkConfigService.GetSelfHostUrl();
                    if (ncrConfig.EnableWebhooks && string.IsNullOrEmpty(hostUrl))
                    {
                        errors.Add($"For webhook to be enabled, a destination URL is required.");
                    }
                    // This environment check runs whatever EnableWebhooks is set to.
                    // GetNCRWebhookSubscriptionName reads the same setting and throws when it is
                    // blank.
                    var environment = configuration.GetSection("ASPNETCORE_ENVIRONMENT").Value;
                    if (string.IsNullOrWhiteSpace(environment))
                    {
                        errors.Add($"For webhook to be enabled, a destination environment is required.");
                    }
                }
            }
            catch (EldatecNCRException e)
            {
                errors.Add(e.Message);
            }
            catch (Exception e)
            {
                errors.Add($"Unable to connect to the NCR API: {e.Message}");
            }

            if (errors.Any())
            {
                return new CheckConfigurationReply()
                {
                    IsValid = false,
                    ValidationErrors = { errors }
                };
            }
            return new CheckConfigurationReply()
            {
                IsValid = true
            };
        }

        /// <summary>
        /// Builds the per-location name suffix shared by subscribe, unsubscribe and the existence
        /// check, so all three address the same NCR subscriptions. It throws when the context lacks
        /// a company or location ID, or when the environment setting is blank.
        /// </summary>
        private string GetNCRWebhookSubscriptionName(PosIntegrationConfig posIntegrationConfig)
        {
            if (posIntegrationConfig?.PosContext?.CompanyId == null ||
                posIntegrationConfig?.PosContext?.LocationId == null)
            {
                throw new Exception($"Company and Location IDs are required to setup NCR webhook subscription.");
            }

            // adding environment to handle multiple env for same location webhook subscription. 
            var environment = configuration.GetSection("ASPNETCORE_ENVIRONMENT").Value;
            if (string.IsNullOrWhiteSpace(environment))
            {
                throw new Exception($"For webhook to be enabled, a destination environment is required.");
            }

            // Hyphens become underscores, and a null connector configuration ID becomes empty.
            // Example: ID a1-b2 in Staging gives a1_b2_Staging; in production (any letter case) it
            // gives just a1_b2.
            var shortLocationId = ((posIntegrationConfig.PosContext.PosConnectorConfigurationId) ?? "").Replace("-", "_");

            var subName = environment.Equals("Production", StringComparison.OrdinalIgnoreCase) ? $"{shortLocationId}" :
                $"{shortLocationId}_{environment}";

            return subName;
        }

        /// <summary>
        /// Creates both subscriptions only when EnableWebhooks is on and the order subscription is
        /// not found; otherwise it does nothing. The reply is always empty, so a failure inside
        /// SubscribeWebhook shows only as null responses in the logged event. An exception from
        /// GetNCRWebhookSubscriptionName propagates to the caller.
        /// </summary>
        public async Task<SubscribeToWebhooksReply> SubscribeToWebhooks(PosIntegrationConfig posIntegrationConfig)
        {
            
            var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();
            var subscribeWebhookName = GetNCRWebhookSubscriptionName(posIntegrationConfig);
            // Readable label used only in event data; the names sent to NCR are built inside
            // NCRWebhookClient from the same suffix.
            var webhookName = GetsubscriptionName(subscribeWebhookName);

            // Existence is judged by the order subscription alone. A failed lookup counts as not
            // subscribed, so a new subscribe is attempted.
            var SubscriptionsIsExist = await webhookClient.FindSubscribeWebhook(ncrConfig, subscribeWebhookName);
            if (ncrConfig.EnableWebhooks && !SubscriptionsIsExist)
            {
                EventLogForGEM("Webhook", "WebhookSubscribeRequest", new { WebhookName = webhookName }, $"{Prefix} Webhook Subscription Request", string.Empty, EventLogLevel.Info, posIntegrationConfig);

                // hostUrl is passed through unchecked here; CheckIntegrationConfiguration is where
                // an empty one is reported when webhooks are enabled.
                var hostUrl = posSdkConfigService.GetSelfHostUrl();
                (NCRItemAvailabilityResponse ordres, NCRItemAvailabilityResponse itmres) = await webhookClient.SubscribeWebhook(ncrConfig, posIntegrationConfig.PosContext.PosConnectorConfigurationId, subscribeWebhookName, hostUrl);

                EventLogForGEM("Webhook", "WebhookSubscribeResponse", new { OrdResponse = ordres, ItemResponse = itmres }, $"{Prefix} Webhook Subscription Response ", string.Empty, EventLogLevel.Info, posIntegrationConfig);
            }

            return new SubscribeToWebhooksReply
            {
            };
        }

        /// <summary>
        /// Removes the subscriptions only when they exist and EnableWebhooks is off. With webhooks
        /// on, it returns without touching them, so calling it for an enabled location changes
        /// nothing.
        /// </summary>
        public async Task<UnsubscribeToWebhooksReply> UnsubscribeToWebhooks(PosIntegrationConfig posIntegrationConfig)
        {
            var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();
            var subscribeWebhookName = GetNCRWebhookSubscriptionName(posIntegrationConfig);
            var webhookName = GetsubscriptionName(subscribeWebhookName);

            var SubscriptionsIsExist = await webhookClient.FindSubscribeWebhook(ncrConfig, subscribeWebhookName);

            if (SubscriptionsIsExist)
            {
                if (ncrConfig.EnableWebhooks)
                {
                    return new UnsubscribeToWebhooksReply();
                }
                EventLogForGEM("Webhook", "WebhookUn-SubscribeRequest", new { WebhookName = webhookName }, $"{Prefix} WebhookUn-Subscribe Request", string.Empty, EventLogLevel.Info, posIntegrationConfig);
                // The client swallows errors from the delete calls, so the response event below is
                // logged even if nothing was removed.
                await webhookClient.UnSubscribeWebhook(ncrConfig, subscribeWebhookName);
                EventLogForGEM("Webhook", "WebhookUn-SubscribeResponse", new { WebhookName = webhookName }, $"{Prefix} WebhookUn-Subscribe Response ", string.Empty, EventLogLevel.Info, posIntegrationConfig);
            }

            return new UnsubscribeToWebhooksReply
            {
            };
        }

        /// <summary>
        /// Built from constants only, so every call returns an equivalent manifest; nothing here
        /// reads a location's configuration or calls NCR.
        /// </summary>
        public Task<IntegrationManifest> GetIntegrationManifest()
        {
            IntegrationManifest manifest = new IntegrationManifest { Id = "pos-integration-ncr-aloha", DisplayName = "NCR Aloha" };
            manifest.Fields.Add("organization", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Text",
                    Required = true,
                    Label = "Organization",
                    Invisible = false
                }
            });
            manifest.Fields.Add("enterpriseUnit", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Text",
                    Required = true,
                    Label = "Enterprise Unit",
                    Invisible = false
                }
            });
            manifest.Fields.Add("sharedKey", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Password",
                    Required = true,
                    Label = "Shared Key",
                    DefaultValue = "YOUR_SHARED_KEY",
                    Invisible = true
                }
            });
            // Optional in the form (Required false, MinLength 0), yet
            // CheckIntegrationConfiguration and GetHealthStatus report an empty SecretKey as an
            // error.
            manifest.Fields.Add("secretKey", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 0,
                    MaxLength = 1024,
                    Type = "Password",
                    Required = false,
                    Label = "Secret Key",
                    DefaultValue = "YOUR_SECRET_KEY",
                    Invisible = true
                }
            });

            // When left empty, the location must expose exactly one menu; see the menu rule in
            // CheckIntegrationConfiguration.
            manifest.Fields.Add("menuName", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 0,
                    MaxLength = 1024,
                    Type = "Text",
                    Required = false,
                    Label = "Menu Name",
                    Invisible = false
                }
            });
            manifest.Fields.Add("openDiscountID", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Text",
                    Required = false,
                    Label = "Open Discount ID",
                    Invisible = true
                }
            });
            manifest.Fields.Add("enableWebhooks", new IntegrationManifestConfigFieldDefinition
            {
                BoolField = new IntegrationManifestConfigBooleanFieldDefinition
                {
                    DefaultValue = true,
                    Type = "Boolean",
                    Required = false,
                    Label = "Enable Webhooks",
                    Invisible = false
                }
            });
            manifest.Fields.Add("externalTenderID", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Text",
                    Required = false,
                    Label = "External Tender ID",
                    DefaultValue = "Custom_Prepaid1",
                    Invisible = false
                }
            });
            manifest.Fields.Add("inStoreOrdering", new IntegrationManifestConfigFieldDefinition
            {
                BoolField = new IntegrationManifestConfigBooleanFieldDefinition
                {
                    DefaultValue = false,
                    Type = "Boolean",
                    Required = false,
                    Label = "In-Store Ordering ?",
                    Invisible = false
                }
            });

            manifest.Fields.Add("eldatecAgentAPIHost1", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 100,
                    Type = "Url",
                    Required = false,
                    Label = "Eldatec Agent API Host",
                    Invisible = false
                }
            });

            manifest.Fields.Add("handlerId", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Text",
                    Required = false,
                    Label = "Handler Id",
                    Invisible = false
                }
            });

            manifest.Fields.Add("authenticationBaseUrl", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Url",
                    Required = false,
                    Label = "Authentication Base Url",
                    Invisible = false
                }
            });

            manifest.Fields.Add("orderBaseUrl", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Url",
                    Required = false,
                    Label = "Order Base Url",
                    Invisible = false
                }
            });

            manifest.Fields.Add("isAgentV2", new IntegrationManifestConfigFieldDefinition
            {
                BoolField = new IntegrationManifestConfigBooleanFieldDefinition
                {
                    DefaultValue = false,
                    Type = "Boolean",
                    Required = false,
                    Label = "Enable Agent v4.x",
                }
            });

            manifest.Fields.Add("isQSRKDSPhoneNumber", new IntegrationManifestConfigFieldDefinition
            {
                BoolField = new IntegrationManifestConfigBooleanFieldDefinition
                {
                    DefaultValue = false,
                    Type = "Boolean",
                    Required = false,
                    Label = "QSR KDS: Send Customer Phone Number in Item Description",
                }
            });

            manifest.Fields.Add("itemWithPhoneNumber", new IntegrationManifestConfigFieldDefinition
            {
                TextField = new IntegrationManifestConfigTextFieldDefinition
                {
                    MinLength = 1,
                    MaxLength = 1024,
                    Type = "Text",
                    Required = true,
                    Label = "Select Item with Add a Description for Phone number",
                    Invisible = false
                }
            });

            manifest.Capabilities = new IntegrationManifestCapabilities
            {
                SupportsNegativeModifierCodes = true,
                SupportsFreeModifiers = true,
                SupportsAddingRemovingModifiersFromModifierGroup = false,
                OrderFlowType = OrderFlowType.Nxm,
                RequiresTenderForLoyaltyOrders = false,
                RequiresTenderForPaidOrders = false,
                RequiresTenderForUnpaidOrders = false,
                RequiresOrderTypeMapping = true,
            };

            // WebhookIdField refers to the enterpriseUnit field key declared above.
            manifest.WebhookConfig = new IntegrationWebhookConfig
            {
                WebhookIdField = "enterpriseUnit",
                WebhookRecordName = "ncr-aloha"
            };

            return Task.FromResult(manifest);
        }

        #region health flows

        /// <summary>
        /// This parameterless overload reports Available every time without contacting NCR; the
        /// per-location overload below makes the actual check.
        /// </summary>
        public Task<GetHealthStatusResponse> GetHealthStatus()
        {
            return Task.FromResult(new GetHealthStatusResponse
            {
                Status = Sdk.Protos.HealthStatus.Available
            });
        }

        /// <summary>
        /// Maps every failure to Unknown rather than to an error status. That covers missing
        /// required fields, an NCR status containing OFFLINE, and any exception, including a null
        /// response or status. Any other NCR status counts as Available.
        /// </summary>
        public async Task<GetHealthStatusResponse> GetHealthStatus(PosIntegrationConfig posIntegrationConfig)
        {
            try
            {

                var ncrConfig = posIntegrationConfig.ToObject<NCRIntegrationConfiguration>();
                // Only the organization, enterprise unit, menu name and webhook flag are logged;
                // the shared and secret keys are not.
                EventLogForGEM("HealthStatus", "HealthStatusRequest", new { integrationConfig = new { ncrConfig.Organization, ncrConfig.EnterpriseUnit, ncrConfig.MenuName, ncrConfig.EnableWebhooks } }, $"{Prefix} Health Status Request", string.Empty, EventLogLevel.Info, posIntegrationConfig);
                // Check required fields
                var errors = new List<string>();
                if (string.IsNullOrEmpty(ncrConfig.Organization))
                {
                    errors.Add("NCR Organization is required");
                }
                if (string.IsNullOrEmpty(ncrConfig.EnterpriseUnit))
                {
                    errors.Add("NCR EnterpriseUnit is required");
                }
                if (string.IsNullOrEmpty(ncrConfig.SharedKey))
                {
                    errors.Add("NCR SharedKey is required");
                }
                if (string.IsNullOrEmpty(ncrConfig.SecretKey))
                {
                    errors.Add("NCR SecretKey is required");
                }
                // Missing fields return Unknown before any network call, and no response event is
                // logged in this case.
                if (errors.Any())
                {
                    return new GetHealthStatusResponse
                    {
                        Status = HealthStatus.Unknown
                    };
                }
                var response = await menuClient.GetNCRHealthStatus(ncrConfig);

                // OFFLINE is matched as a case-sensitive substring: a status such as
                // OFFLINE_PARTIAL counts, but offline in lower case does not. The same test sets
                // the event severity and the returned status.
                EventLogForGEM("HealthStatus", "HealthStatusResponse", new { response = response }, $"{Prefix} Health Status Response", string.Empty, response.status.Contains("OFFLINE") ? EventLogLevel.Error : EventLogLevel.Info, posIntegrationConfig);
                if (response.status.Contains("OFFLINE"))
                {
                    return new GetHealthStatusResponse
                    {
                        Status = HealthStatus.Unknown
                    };
                }

            }
            catch (Exception ex)
            {
                // The exception is serialized to a JSON string with Newtonsoft before logging, so
                // the event carries it as text.
                EventLogForGEM("HealthStatus", "HealthStatusResponse", JsonConvert.SerializeObject(ex), $"{Prefix} Health Status Response Error", string.Empty, EventLogLevel.Error, posIntegrationConfig);
                return new GetHealthStatusResponse
                {
                    Status = HealthStatus.Unknown
                };
            }

            return new GetHealthStatusResponse
            {
                Status = HealthStatus.Available
            };
        }
        #endregion

        #region GEM EventTransferService
        /// <summary>
        /// async void: callers do not wait for the send, and an exception from the send is not
        /// delivered to the caller. Failures, including a missing PosContext, are caught and
        /// dropped, since event logging is best effort.
        /// </summary>
        private async void EventLogForGEM(string category, string type, object Data, string summary, string sessionId, EventLogLevel severity, PosIntegrationConfig integrationConfig)
        {
            try
            {
                // Device ID and name come from the context; the company and location IDs are
                // passed to Send separately.
                var msg = new PosEvents.Generic(category, type, Data, summary, sessionId, severity);
                msg.Device = integrationConfig.PosContext.DeviceId;
                msg.DeviceName = integrationConfig.PosContext.DeviceName;
                await eventWorker.Send(posCompanyID: integrationConfig.PosContext.CompanyId,
                                                  posConfigID: integrationConfig.PosContext.LocationId, msg);
            }
            catch (Exception)
            {
                // Event logging must never take down the caller or the process.
            }
        }

        /// <summary>
        /// Builds a readable label naming both subscriptions, used only in event data. Example:
        /// suffix a1_b2 gives "Item Webhook Name:ncr_item_change_event_subscription_a1_b2_000 -
        /// order Webhook Name ncr_order_change_event_subscription_a1_b2_000".
        /// </summary>
        private string GetsubscriptionName(string subscribeWebhookName)
        {

            var ncrordsubscriptionName = $"ncr_item_change_event_subscription_{subscribeWebhookName}_000";
            var ncritemsubscriptionName = $"ncr_order_change_event_subscription_{subscribeWebhookName}_000";
            var webhookname = $"Item Webhook Name:{ncrordsubscriptionName} - order Webhook Name {ncritemsubscriptionName}";
            return webhookname;
        }

        #endregion


        #region Diagnostics 
        /// <summary>
        /// Returns an empty reply whatever the arguments; no log files are listed.
        /// </summary>
        public async Task<GetLogFilesReply> GetLogFileList(PosIntegrationConfig posIntegrationConfig, DateTime startDate, DateTime endDate, int maxCount)
        {
            return new GetLogFilesReply();
        }

        /// <summary>
        /// Returns an empty reply for any id.
        /// </summary>
        public async Task<GetLogFileReply> GetLogFile(PosIntegrationConfig posIntegrationConfig, string id)
        {
            return new GetLogFileReply();
        }

        /// <summary>
        /// Runs the registered health checks and returns the report as JSON text, with camelCase
        /// property names and enums written by name instead of by number.
        /// </summary>
        public async Task<GetServiceHealthResponse> GetServiceHealthStatus()
        {
            //get eldatec integration status 
            Eldatec.Platform.Core.Health.HealthCheckResponse resp = new Eldatec.Platform.Core.Health.HealthCheckResponse
            {
                HealthReport = await healthCheck.CheckHealthAsync().ConfigureAwait(false)
            };

            var options = new JsonSerializerOptions
            {
                PropertyNamingPolicy = JsonNamingPolicy.CamelCase
            };
            options.Converters.Add(new JsonStringEnumConverter());
            return new GetServiceHealthResponse
            {
                ServiceHealth = System.Text.Json.JsonSerializer.Serialize(resp, options)
            };
        }

        #endregion

    }
}
