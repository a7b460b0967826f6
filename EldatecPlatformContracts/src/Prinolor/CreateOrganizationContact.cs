/*
 * Defines the input for creating an organization contact. It carries an optional name and country
 * code, plus email, call, SMS and Slack values, each paired with its own notification flag. It
 * also holds a list of per-notification-type active switches.
 */
using System.Collections.Generic;

namespace Eldatec.Platform.Contracts.Prinolor;

public record CreateOrganizationContact
{
    /// <summary>
    /// This is the only required identifier here; it defaults to an empty string, never null.
    /// </summary>
    public string ContactTypeId { get; set; } = string.Empty;
    public string? Name { get; set; }
    public string? Email { get; set; }
    public bool EnableEmailNotifications { get; set; }
    public string? CountryCode { get; set; }
    public string? Call { get; set; }
    public bool EnableCallNotifications { get; set; }
    public string? Sms { get; set; }
    public bool EnableSmsNotifications { get; set; }
    public string? Slack { get; set; }
    public bool EnableSlackNotifications { get; set; }
    /// <summary>
    /// Starts as an empty list, so callers can add entries without a null check.
    /// </summary>
    public List<OrganizationContactNotificationInputDTO> OrganizationContactNotifications { get; set; } = new();
}

public record OrganizationContactNotificationInputDTO
{
    public string Id { get; set; } = string.Empty;
    public string OrganizationContactId { get; set; } = string.Empty;
    public string NotificationTypeId { get; set; } = string.Empty;
    public bool Active { get; set; }
}
