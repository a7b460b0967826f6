/*
 * Turns proxy events into EventLogRequest messages and sends them to core over the gRPC client
 * obtained from IActionService. Every send path takes company and location ids from the stored
 * proxy configuration. Each path converts the event's severity into the data-layer EventLogLevel
 * and passes any exception to HandleSendFailure instead of throwing. SendBatchAsync forwards proto
 * EventLog records that are already built, such as those CreateEventLog makes, while Send and
 * SendEventAsync build a single record on the spot. Only SendEventAsync tells its caller whether
 * the send worked.
 */
using Grpc.Core;
using Eldatec.Pos.Agent.Client;
using Eldatec.Pos.Data;
using Newtonsoft.Json;
using PosProxy.Config.Protos;
using Serilog;
using IntegrationProxy.Core.Models;
using EventLog = PosProxy.Config.Protos.EventLog;
using EventLogLevel = Eldatec.Pos.Data.EventLogLevel;


namespace IntegrationProxy.Core.Services
{
    public class EventService : Pos.Interface.GEM.IPosEventWorker
    {
        private readonly IConfigurationService _configurationService;
        private readonly IActionService _actionService;

        public EventService(IConfigurationService configurationService, IActionService actionService)
        {
            _configurationService = configurationService;
            _actionService = actionService;
        }

        public async Task SendBatchAsync(IEnumerable<EventLog> batch)
        {
            // An empty batch returns before the configuration is read or a client is created, so
            // nothing is sent and nothing is logged.
            if (!batch.Any())
            {
                return;
            }
            try
            {
                // A null configuration makes the property access below throw, and the catch
                // handles that like any other send failure.
                var proxyConfig = _configurationService.Read();
                var request = new EventLogRequest()
                {
                    CompanyId = proxyConfig.CompanyId,
                    LocationId = proxyConfig.LocationId
                };

                // Each record is copied field by field; only severity needs conversion, because
                // the proto and data-layer levels are separate enums.
                request.Events.AddRange(batch.Select(x => new Eldatec.Pos.Data.EventLog
                {
                    Category = x.Category,
                    Type = x.Type,
                    Severity = MapSeverity(x.Severity),
                    Data = x.Data,
                    Summary = x.Summary,
                    Instant = x.Instant,
                    SessionId = x.SessionId
                }));

                var client = await _actionService.GetClient();
                await client.EventLogsAsync(request);
            }
            catch (Exception ex)
            {
                HandleSendFailure(ex);
            }
        }

        /// <summary>
        /// Failures that NetworkErrors.IsTransient accepts are only logged as warnings; all others
        /// are logged as errors and also captured by Sentry.
        /// </summary>
        private static void HandleSendFailure(Exception ex)
        {
            if (NetworkErrors.IsTransient(ex))
            {
                Log.Warning(ex, "Transient network failure sending events to core.");
            }
            else
            {
                Log.Error(ex, "Failed sending events to core.");
                Sentry.SentrySdk.CaptureException(ex);
            }
        }

        /// <summary>
        /// Converts the proto level to the data-layer level case by case; any value outside the
        /// five named levels, such as an undefined numeric value, becomes Information.
        /// </summary>
        private EventLogLevel MapSeverity(PosProxy.Config.Protos.EventLogLevel severity)
        {
            return severity switch
            {
                PosProxy.Config.Protos.EventLogLevel.Debug => EventLogLevel.Debug,
                PosProxy.Config.Protos.EventLogLevel.Information => EventLogLevel.Information,
                PosProxy.Config.Protos.EventLogLevel.Warning => EventLogLevel.Warning,
                PosProxy.Config.Protos.EventLogLevel.Error => EventLogLevel.Error,
                PosProxy.Config.Protos.EventLogLevel.Critical => EventLogLevel.Critical,
                _ => EventLogLevel.Information
            };
        }
        /// <summary>
        /// The same mapping for the GEM interface's level enum, used only by Send.
        /// </summary>
        private static EventLogLevel MapEventLevel(Pos.Interface.GEM.EventLogLevel severity)
        {
            return severity switch
            {
                Pos.Interface.GEM.EventLogLevel.Debug => EventLogLevel.Debug,
                Pos.Interface.GEM.EventLogLevel.Information => EventLogLevel.Information,
                Pos.Interface.GEM.EventLogLevel.Warning => EventLogLevel.Warning,
                Pos.Interface.GEM.EventLogLevel.Error => EventLogLevel.Error,
                Pos.Interface.GEM.EventLogLevel.Critical => EventLogLevel.Critical,
                _ => EventLogLevel.Information
            };
        }
        public async Task Send(string companyId, string locationId, Pos.Interface.GEM.PosEvents eventData)
        {
            try
            {
                var proxyConfig = _configurationService.Read();
                // The request's company and location ids come from the stored configuration.
                var request = new EventLogRequest()
                {
                    CompanyId = proxyConfig.CompanyId,
                    LocationId = proxyConfig.LocationId
                };

                // Null session, device and device-name values become empty strings; Instant is the
                // send time in UTC, formatted by DateTime.ToString under the current culture, not
                // a time carried by the event.
                request.Events.Add(new Eldatec.Pos.Data.EventLog
                {
                    Severity = MapEventLevel(eventData.Severity),
                    Category = eventData.Category,
                    Type = eventData.Type,
                    Data = eventData.Data,
                    Instant = DateTime.UtcNow.ToString(),
                    SessionId = eventData.SessionId ?? string.Empty,
                    Summary = eventData.Summary,
                    Device = eventData.Device ?? string.Empty,
                    DeviceName = eventData.DeviceName ?? string.Empty
                });
                var client = await _actionService.GetClient();
                await client.EventLogsAsync(request);
            }
            catch (Exception ex)
            {
                HandleSendFailure(ex);
            }
        }

        /// <summary>
        /// Severity passes through two mappings, EventSeverity to the proto level and then to the
        /// data level; an unknown value falls back to Information at each step. A failed send is
        /// logged, not thrown, and gives false.
        /// </summary>
        public async Task<bool> SendEventAsync(EventCategory category, EventType type, string summary, EventSeverity severity, object data, string sessionId = "")
        {
            try
            {
                var proxyConfig = _configurationService.Read();
                var request = new EventLogRequest()
                {
                    CompanyId = proxyConfig.CompanyId,
                    LocationId = proxyConfig.LocationId
                };

                // Category and Type are the enum member names; Data is serialized to JSON with
                // Newtonsoft.Json, and a null object becomes an empty string rather than the text
                // null.
                request.Events.Add(new Eldatec.Pos.Data.EventLog
                {
                    Category = Enum.GetName(category),
                    Type = Enum.GetName(type),
                    Severity = MapSeverity(MapToEventLogLevel(severity)),
                    Data = data != null ? JsonConvert.SerializeObject(data) : string.Empty,
                    Instant = DateTime.UtcNow.ToString(),
                    SessionId = sessionId ?? string.Empty,
                    Summary = summary
                });

                var client = await _actionService.GetClient();
                await client.EventLogsAsync(request);
                // True is returned only after EventLogsAsync completes without throwing.
                return true;
            }
            catch (Exception ex)
            {
                HandleSendFailure(ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a proto EventLog stamped with the current UTC time for later sending in a batch,
        /// with no network call; sessionId is stored as given, without the null-to-empty step
        /// SendEventAsync applies.
        /// </summary>
        public static EventLog CreateEventLog(EventCategory category, EventType type, EventSeverity severity, object data = null, string sessionId = "", string summary = "")
        {
            return new EventLog()
            {
                Category = Enum.GetName(category),
                Type = Enum.GetName(type),
                Severity = MapToEventLogLevel(severity),
                Data = data != null ? JsonConvert.SerializeObject(data) : string.Empty,
                Instant = DateTime.UtcNow.ToString(),
                Summary = summary,
                SessionId = sessionId
            };
        }

        /// <summary>
        /// First stage of the two-step severity mapping, from EventSeverity to the proto level;
        /// undefined values become Information.
        /// </summary>
        private static PosProxy.Config.Protos.EventLogLevel MapToEventLogLevel(EventSeverity severity)
        {
            return severity switch
            {
                EventSeverity.Debug => PosProxy.Config.Protos.EventLogLevel.Debug,
                EventSeverity.Information => PosProxy.Config.Protos.EventLogLevel.Information,
                EventSeverity.Warning => PosProxy.Config.Protos.EventLogLevel.Warning,
                EventSeverity.Error => PosProxy.Config.Protos.EventLogLevel.Error,
                EventSeverity.Critical => PosProxy.Config.Protos.EventLogLevel.Critical,
                _ => PosProxy.Config.Protos.EventLogLevel.Information
            };
        }
    }
}
