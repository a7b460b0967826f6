using Google.Protobuf;
using System;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Pos.Interface.GEM
{
    /// <summary>
    /// A POS event for the event log. Data that is not a string is stored as JSON, so a JsonNode
    /// stays nested JSON and a protobuf message is written in its protobuf JSON form.
    /// </summary>
    public class PosEvents
    {
        private static readonly JsonSerializerOptions DataJsonOptions = new()
        {
            Converters = { new ExceptionConverter(), new ProtobufMessageConverter() }
        };

        protected PosEvents(string category, string type, object data, string summary, string sessionId, EventLogLevel severity)
        {
            Category = category;
            Type = type;
            Data = ToData(data);
            Summary = summary;
            SessionId = sessionId;
            Severity = severity;
        }

        public string Category { get; }
        public string Type { get; }
        public string Data { get; }
        public string Summary { get; }
        public string SessionId { get; }
        public EventLogLevel Severity { get; }
        public string Device { get; set; }
        public string DeviceName { get; set; }

        private static string ToData(object data) => data switch
        {
            null => null,
            string text => text,
            _ => JsonSerializer.Serialize(data, DataJsonOptions)
        };

        public class Generic : PosEvents
        {
            public Generic(string category, string type, object data, string summary, string sessionId = "", EventLogLevel severity = EventLogLevel.Information)
                : base(category, type, data, summary, sessionId, severity)
            {
            }
        }

        public class ApiRequest : PosEvents
        {
            public ApiRequest(string apiName, string url, object request, string sessionId, string summary)
                : base(apiName, "Request", new { Url = url, Request = request }, summary, sessionId, EventLogLevel.Information)
            {
            }
        }

        public class ApiResponse : PosEvents
        {
            public ApiResponse(string apiName, string url, object response, string sessionId, string summary)
                : base(apiName, "Response", new { Url = url, Response = response }, summary, sessionId, EventLogLevel.Information)
            {
            }
        }

        public class OrderValidateFailed : PosEvents
        {
            public OrderValidateFailed(Exception ex, Pos.Sdk.Protos.PosOrder order, object response, string sessionId = null, string summary = null)
                : base("Order Validate", "Failed", new { Exception = ex, Order = order, Response = response }, summary ?? ex?.Message, sessionId, EventLogLevel.Error)
            {
            }
        }

        public class OrderCloseFailed : PosEvents
        {
            public OrderCloseFailed(Exception ex, Pos.Sdk.Protos.PosOrder order, object response, string sessionId = null, string summary = null)
                : base("Order Close", "Failed", new { Exception = ex, Order = order, Response = response }, summary ?? ex?.Message, sessionId, EventLogLevel.Error)
            {
            }
        }

        /// <summary>
        /// Writes an exception as its type, message, stack trace and inner exception.
        /// </summary>
        private sealed class ExceptionConverter : JsonConverter<Exception>
        {
            public override bool CanConvert(Type typeToConvert) => typeof(Exception).IsAssignableFrom(typeToConvert);

            public override Exception Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => throw new NotSupportedException();

            public override void Write(Utf8JsonWriter writer, Exception value, JsonSerializerOptions options)
            {
                writer.WriteStartObject();
                writer.WriteString("Type", value.GetType().FullName);
                writer.WriteString("Message", value.Message);
                writer.WriteString("StackTrace", value.StackTrace);
                if (value.InnerException != null)
                {
                    writer.WritePropertyName("InnerException");
                    Write(writer, value.InnerException, options);
                }
                writer.WriteEndObject();
            }
        }

        private sealed class ProtobufMessageConverter : JsonConverter<IMessage>
        {
            public override bool CanConvert(Type typeToConvert) => typeof(IMessage).IsAssignableFrom(typeToConvert);

            public override IMessage Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options) => throw new NotSupportedException();

            public override void Write(Utf8JsonWriter writer, IMessage value, JsonSerializerOptions options) =>
                writer.WriteRawValue(JsonFormatter.Default.Format(value));
        }
    }
}
