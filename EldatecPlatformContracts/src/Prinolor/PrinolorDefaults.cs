/*
 * Fixed identifiers for a system organization, service users and a test company, organization and
 * location, each a prefixed string constant.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public static class PrinolorDefaults
{
    public const string EldatecOrganizationId = "gbr-16B6F3BD-AAB3-4832-93F9-5B4B687A355E";
    /// <summary>
    /// The service user ids use readable names after the prefix, unlike the other ids here.
    /// </summary>
    public const string MenuServiceSystemUserId = "usr-menu-service";
    public const string PrinolorServiceSystemUserId = "usr-prinolor-service";
    public const string AutomationTestManagementCompanyId = "org-7081C65E-6CB4-4BEC-9031-15CA7ECDC3F3";
    public const string PlatformTestOrganization = "org-0751B8BC-F31E-45BA-8449-4A5F97A20EAC";
    public const string PlatformTestLocation = "loc-46B9D098-37AD-4B38-9F7D-4268F27C7E67";
}
