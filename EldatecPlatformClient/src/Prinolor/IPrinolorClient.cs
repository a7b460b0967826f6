/*
 * Contract for organizations, users, authorization, settings and locale configuration. Each call
 * is asynchronous and wraps its payload in a Result, so success or error is read from the Result.
 * Ids are plain strings, and several calls take a command, query or request object instead.
 */
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Prinolor;

namespace Eldatec.Platform.Client.Prinolor;

public interface IPrinolorClient
{

    Task<Result<CreateOrganizationResult>> CreateOrganizationAsync(CreateOrganizationCommand command);
    Task<Result<CreateUserResult>> CreateUserAsync(CreateUserCommand command);
    Task<Result<DistributionListResult>> GetDistributionListAsync(string locationId, string notificationType);
    Task<Result<OrganizationResult>> GetOrganizationAsync(string organizationId);
    /// <summary>
    /// The parentType argument says which kind of parent is asked for.
    /// </summary>
    Task<Result<OrganizationResult>> GetOrganizationParentAsync(string organizationId, OrganizationType parentType);
    Task<Result<LocationLineageResult>> GetLocationLineageAsync(string organizationId, string locationId);
    Task<Result<SearchOrganizationsResult>> SearchOrganizationsAsync(SearchOrganizationsQuery query);
    Task<Result<UserProfileResult>> GetProfileAsync(string userId);
    /// <summary>
    /// Fetches many users in one call from a sequence of ids.
    /// </summary>
    Task<Result<GetUsersByIdsResult>> GetUsersByIdsAsync(IEnumerable<string> userIds);
    /// <summary>
    /// scopeId defaults to null when omitted.
    /// </summary>
    Task<Result<IsAuthorizedResult>> IsAuthorizedAsync(string userId, string permissionId, string? scopeId = null);
    Task<Result<ListScopesResult>> ListScopesAsync(ListScopesQuery query);
    Task<Result<OrganizationSetting>> GetOrganizationSettingAsync(string organizationId, string settingId);
    Task<Result<GetNotificationRecipientsResult>> GetNotificationRecipientsAsync(string notificationTypeId);
    Task<Result<UpdateOrganizationSettingResult>> UpdateOrganizationSettingAsync(UpdateOrganizationSettingCommand command);
    Task<Result<GetOrganizationBySettingResult>> GetOrganizationBySettingAsync(string settingId, string value);
    Task<Result<GetEnabledSettingLocationsResult>> GetEnabledSettingLocationsAsync(string settingId);
    /// <summary>
    /// These four return tasks too, even though their names lack the Async suffix.
    /// </summary>
    Task<Result<CheckUserExistsResult>> CheckUserExists(string emailId);
    Task<Result<UserLoginResponse>> UserLogin(UserLoginRequest request);
    Task<Result<CreateUserResult>> CreateUserWithPassword(CreateUserWithPasswordCommand command);
    Task<Result<UpdateOrganizationNameResponse>> UpdateOrganizationName(UpdateOrganizationNameRequest command);
    Task<Result<OrganizationLocaleConfig>> GetOrganizationLocaleConfigAsync(string organizationId);
    Task<Result<UpdateOrganizationLocaleResult>> UpdateOrganizationLocaleConfigAsync(UpdateOrganizationLocaleCommand command);
    Task<Result<LocationCutoffTimesResult>> GetLocationCutoffTimesAsync(string organizationId);
}
