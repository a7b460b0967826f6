/*
 * Result pairing a notification name with its recipient items; both start empty rather than null.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class GetNotificationRecipientsResult
{
    public string                              NotificationName { get; set; } = string.Empty;
    public List<NotificationRecipientItem>     Items            { get; set; } = new();
}
