/*
 * Describes one event to report: its category, type and severity, a message, an untyped payload
 * and the session it belongs to; the strings default to empty.
 */
using System;

namespace IntegrationProxy.Core.Models
{
    public class EventData
    {
        public EventCategory Category { get; set; }
        public EventType Type { get; set; }
        public EventSeverity Severity { get; set; }
        public string Message { get; set; } = string.Empty;
        public object Data { get; set; }
        public string SessionId { get; set; } = string.Empty;
    }

}
