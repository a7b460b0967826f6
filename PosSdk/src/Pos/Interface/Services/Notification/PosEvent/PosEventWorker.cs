using Eldatec.Platform.Client.Common;
using Pos.Interface.GEM;
using Pos.Interface.Models;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace Pos.Interface.Services.Notification.PosEvent
{
    /// <summary>
    /// Turns a POS event into a GEM event and queues it for the GEM background sender. The queue
    /// exists only when the platform client is registered; without it events are not sent.
    /// </summary>
    public class PosEventWorker : IPosEventWorker
    {
        private readonly GemEventsQueue gemEventsQueue;
        private readonly EventLogConfig eventLogConfig;

        public PosEventWorker(GemEventsQueue gemEventsQueue = null, EventLogConfig eventLogConfig = null)
        {
            this.gemEventsQueue = gemEventsQueue;
            this.eventLogConfig = eventLogConfig;
        }

        public Task Send(string posCompanyID, string posConfigID, PosEvents eventData)
        {
            if (gemEventsQueue == null || eventData == null)
            {
                return Task.CompletedTask;
            }

            var now = DateTime.UtcNow;
            gemEventsQueue.EnqueueEvent(new()
            {
                Instant = now.ToString("yyyy-MM-ddTHH:mm:ss.fffZ", CultureInfo.InvariantCulture),
                Application = eventLogConfig?.Application,
                Module = eventLogConfig?.Module,
                Company = posCompanyID,
                Location = posConfigID,
                Device = eventData.Device,
                Category = eventData.Category,
                Type = eventData.Type,
                Severity = ToGemSeverity(eventData.Severity),
                Token = eventData.SessionId,
                Summary = eventData.Summary,
                Data = eventData.Data,
                Ticks = now.Ticks.ToString(CultureInfo.InvariantCulture)
            });

            return Task.CompletedTask;
        }

        /// <summary>
        /// GEM knows the severities debug, information, warning and error.
        /// </summary>
        private static string ToGemSeverity(EventLogLevel severity) => severity switch
        {
            EventLogLevel.Debug => "debug",
            EventLogLevel.Warning => "warning",
            EventLogLevel.Error or EventLogLevel.Critical => "error",
            _ => "information"
        };
    }
}
