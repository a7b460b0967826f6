/*
 * Organization status and organization kind enums.
 */
namespace Eldatec.Platform.Contracts.Prinolor;

public enum OrganizationStatus
{
    Draft,
    Onboarding,
    Live,
    Cancelled
}

public enum OrganizationType
{
    Organization,
    Eldatec,
    Merchant,
    /// <summary>
    /// Pinned to 4, leaving 3 unused, so Location is 5 and Reseller is 6.
    /// </summary>
    SubOrganization = 4,
    Location,
    Reseller
}
