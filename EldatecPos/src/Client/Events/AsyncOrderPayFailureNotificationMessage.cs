/*
 * Event message carrying the result of a failed asynchronous order payment.
 */
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Client.Events;

public record AsyncOrderPayFailureNotificationMessage : PosServiceEventMessage
{
    public AsyncOrderPayFailureResult Result { get; set; }
}
