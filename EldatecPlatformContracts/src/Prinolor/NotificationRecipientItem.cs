/*
 * Groups recipients with a template id, organization names and location ids; record equality
 * compares these lists by reference, not by contents.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public record NotificationRecipientItem
{
    public List<string>               OrganizationNames { get; set; } = new();
    public string                    TemplateId        { get; set; } = string.Empty;
    public List<NotificationRecipient> Recipients       { get; set; } = new();
    public List<string>               LocationIds       { get; set; } = new();
}
