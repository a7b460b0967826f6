/*
 * Event message carrying the result of a successful asynchronous order payment.
 */
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Client.Events;

public record AsyncOrderPaySuccessNotificationMessage : PosServiceEventMessage
{
    public AsyncOrderPaySuccessResult Result { get; set; }
}
