// Stand-in for an Azure Service Bus queue sender (no Service Bus or emulator can be had here): a ServiceBusSender,
// built through the SDK type's protected constructor, that keeps every message sent, in order, for its reader
// (Messages; a message's JSON is Body.ToString()). Only SendMessageAsync, the one member Pos.Sdk's
// ServiceBusPosWebhookServiceClient calls, is overridden.
using Azure.Messaging.ServiceBus;

namespace ServiceBus;

public class RecordingServiceBusSender : ServiceBusSender
{
    private readonly List<ServiceBusMessage> messages = [];

    public IReadOnlyList<ServiceBusMessage> Messages
    {
        get { lock (messages) return messages.ToList(); }
    }

    public override Task SendMessageAsync(ServiceBusMessage message, CancellationToken cancellationToken = default)
    {
        lock (messages) messages.Add(message);
        return Task.CompletedTask;
    }
}
