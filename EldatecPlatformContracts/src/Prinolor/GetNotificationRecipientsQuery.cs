/*
 * Query naming one notification type by id, which starts empty rather than null.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public class GetNotificationRecipientsQuery
{
    public string NotificationTypeId { get; set; } = string.Empty;
}
