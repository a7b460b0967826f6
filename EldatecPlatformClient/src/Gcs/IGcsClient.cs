/*
 * Contract for sending email, SMS and notifications; notifications return several strings, the
 * others one.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Gcs;

namespace Eldatec.Platform.Client.Gcs;

public interface IGcsClient
{
    Task<Result<string>> SendEmailAsync(Email email);
    Task<Result<string>> SendSmsAsync(Sms sms);
    Task<Result<IEnumerable<string>>> SendNotificationAsync(Notification notification);
}
