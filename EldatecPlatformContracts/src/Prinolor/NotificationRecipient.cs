/*
 * Contact details for one notification recipient, plus a flag for notifications outside business
 * hours.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record NotificationRecipient
{
    public string ContactMethod                           { get; set; } = string.Empty;
    public string ContactMethodValue                      { get; set; } = string.Empty;
    public string ContactName                             { get; set; } = string.Empty;
    /// <summary>
    /// Stays false unless it is set.
    /// </summary>
    public bool   EnableOutsideBusinessHoursNotifications { get; set; }
}
