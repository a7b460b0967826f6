/*
 * Wraps the Prinolor service's HTTP API for organizations, users, login, access policies,
 * organization settings, notification recipients, names, locale configuration and location cutoff
 * times. Each method builds a single request with HttpRequestBuilder on the injected HttpClient.
 * Except for GetNamesAsync, each returns the builder's Result unchanged, so success or error
 * reaches the caller as is. Response bodies are read directly as the payload type, not as a
 * wrapped Result. ConfigureAwait(false) on every await lets continuations run without the caller's
 * synchronization context.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

using Eldatec.Platform.Client.Common;
using Eldatec.Platform.Client.Common.Http;
using Eldatec.Platform.Contracts.Common;
using Eldatec.Platform.Contracts.Prinolor;

namespace Eldatec.Platform.Client.Prinolor;

internal class PrinolorClient : IPrinolorClient, ICacheClient
{
    private readonly HttpClient httpClient;

    /// <summary>
    /// Names the cache collection this client belongs to as an ICacheClient; the value is fixed to
    /// Prinolor.
    /// </summary>
    public CacheCollection Collection => CacheCollection.Prinolor;

    public PrinolorClient(HttpClient httpClient)
    {
        this.httpClient = httpClient;
    }




    public async Task<Result<CreateOrganizationResult>> CreateOrganizationAsync(CreateOrganizationCommand command)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/organizations/create")
            .WithBody(command)
            .Build()
            .PostAsync<CreateOrganizationResult>()
            .ConfigureAwait(false);
        return response;
    }

    /// <summary>
    /// This is plain user creation; CreateUserWithPassword is the variant that takes a
    /// password-bearing command.
    /// </summary>
    public async Task<Result<CreateUserResult>> CreateUserAsync(CreateUserCommand command)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint("/api/users/create")
            .WithBody(command)
            .Build()
            .PostAsync<CreateUserResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// Both values become path segments. For example, location L1 and type Alarm give
    /// /api/organization/L1/notification-type/Alarm/distribution-list.
    /// </summary>
    public async Task<Result<DistributionListResult>> GetDistributionListAsync(string locationId, string notificationType)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organization/{locationId}/notification-type/{notificationType}/distribution-list")
            .Build()
            .GetAsync<DistributionListResult>()
            .ConfigureAwait(false);

        return response;
    }

    public async Task<Result<OrganizationResult>> GetOrganizationAsync(string organizationId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organizations/{organizationId}/get")
            .Build()
            .GetAsync<OrganizationResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// The enum is cast to int, so the path carries its numeric value rather than its name; a
    /// member with value 2 gives .../get-parent/2.
    /// </summary>
    public async Task<Result<OrganizationResult>> GetOrganizationParentAsync(string organizationId, OrganizationType parentType)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organizations/{organizationId}/get-parent/{(int)parentType}")
            .Build()
            .GetAsync<OrganizationResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// The lineage lookup needs both ids, with the location addressed inside its organization's
    /// path.
    /// </summary>
    public async Task<Result<LocationLineageResult>> GetLocationLineageAsync(string organizationId, string locationId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organization/{organizationId}/location/{locationId}/lineage")
            .Build()
            .GetAsync<LocationLineageResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// Search uses POST so that the whole query object travels in the body.
    /// </summary>
    public async Task<Result<SearchOrganizationsResult>> SearchOrganizationsAsync(SearchOrganizationsQuery query)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organizations/search")
            .WithBody(query)
            .Build()
            .PostAsync<SearchOrganizationsResult>()
            .ConfigureAwait(false);

        return response;
    }

    public async Task<Result<UserProfileResult>> GetProfileAsync(string userId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/users/{userId}/profile")
            .Build()
            .GetAsync<UserProfileResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// The ids are wrapped in an anonymous object, so the body is an object with a single UserIds
    /// property holding the list, not a bare array.
    /// </summary>
    public async Task<Result<GetUsersByIdsResult>> GetUsersByIdsAsync(IEnumerable<string> userIds)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/users/get-by-ids")
            .WithBody(new { UserIds = userIds })
            .Build()
            .PostAsync<GetUsersByIdsResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// scopeId is written into the endpoint string rather than added through WithQueryParameter.
    /// When it is null, interpolation inserts an empty string, giving ...?scopeId= with no value.
    /// </summary>
    public async Task<Result<IsAuthorizedResult>> IsAuthorizedAsync(string userId, string permissionId, string scopeId = null)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/access-policies/{userId}/is-authorized/{permissionId}?scopeId={scopeId}")
            .Build()
            .GetAsync<IsAuthorizedResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// Like search, listing scopes is a POST that carries the query as its body.
    /// </summary>
    public async Task<Result<ListScopesResult>> ListScopesAsync(ListScopesQuery query)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/access-policies/scopes")
            .WithBody(query)
            .Build()
            .PostAsync<ListScopesResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// The setting is addressed by organization id and setting id, and the body is read straight
    /// into OrganizationSetting.
    /// </summary>
    public async Task<Result<OrganizationSetting>> GetOrganizationSettingAsync(string organizationId, string settingId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"api/organization-settings/{organizationId}/{settingId}/get")
            .Build()
            .GetAsync<OrganizationSetting>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// The update command carries its own identifiers, so nothing is put in the path.
    /// </summary>
    public async Task<Result<UpdateOrganizationSettingResult>> UpdateOrganizationSettingAsync(UpdateOrganizationSettingCommand command)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organization-settings/update")
            .WithBody(command)
            .Build()
            .PostAsync<UpdateOrganizationSettingResult>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// This is a reverse lookup in which the setting's value is itself a path segment; setting S
    /// with value X gives .../setting/S/value/X.
    /// </summary>
    public async Task<Result<GetOrganizationBySettingResult>> GetOrganizationBySettingAsync(string settingId, string value)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"api/organization-settings/setting/{settingId}/value/{value}")
            .Build()
            .GetAsync<GetOrganizationBySettingResult>()
            .ConfigureAwait(false);
        return response;
    }

    /// <summary>
    /// Returns the locations for one setting id; no organization id is involved.
    /// </summary>
    public async Task<Result<GetEnabledSettingLocationsResult>> GetEnabledSettingLocationsAsync(string settingId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organization-settings/setting/{settingId}/locations")
            .Build()
            .GetAsync<GetEnabledSettingLocationsResult>()
            .ConfigureAwait(false);
        return response;
    }

    /// <summary>
    /// Recipients are looked up by notification type id alone.
    /// </summary>
    public async Task<Result<GetNotificationRecipientsResult>> GetNotificationRecipientsAsync(string notificationTypeId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"api/organization/notification-type/{notificationTypeId}/recipients")
            .Build()
            .GetAsync<GetNotificationRecipientsResult>()
            .ConfigureAwait(false);
        return response;

    }

    /// <summary>
    /// Unlike the other methods, this one unwraps the Result. An unsuccessful response, a null Data
    /// or null Items each yield a new empty dictionary, so callers cannot tell a failure from a
    /// lookup that found no names.
    /// </summary>
    public async Task<Dictionary<string, string>> GetNamesAsync(GetNamesRequest query)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/names")
            .WithBody(query)
            .Build()
            .PostAsync<GetNamesResult>()
            .ConfigureAwait(false);

        if (!response.IsSuccess)
            return new Dictionary<string, string>();

        return response.Data?.Items ?? new Dictionary<string, string>();
    }


    /// <summary>
    /// The email is sent in a body object with a single EmailId property rather than in the path.
    /// </summary>
    public async Task<Result<CheckUserExistsResult>> CheckUserExists(string emailId)
    {

        var body = new { EmailId = emailId };
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/users/exist")
            .WithBody(body)
            .Build()
            .PostAsync<CheckUserExistsResult>()
            .ConfigureAwait(false);

        return response;
    }



    /// <summary>
    /// The login request goes in the POST body, and the body of the response is read as the login
    /// result itself.
    /// </summary>
    public async Task<Result<UserLoginResponse>> UserLogin(UserLoginRequest request)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/users/login")
            .WithBody(request)
            .Build()
            .PostAsync<UserLoginResponse>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// Returns the same CreateUserResult as CreateUserAsync but posts to the with-password route.
    /// </summary>
    public async Task<Result<CreateUserResult>> CreateUserWithPassword(CreateUserWithPasswordCommand command)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/users/create/withpassword")
            .WithBody(command)
            .Build()
            .PostAsync<CreateUserResult>()
            .ConfigureAwait(false);

        return response;
    }





    /// <summary>
    /// Renaming uses PUT, with the request as the body.
    /// </summary>
    public async Task<Result<UpdateOrganizationNameResponse>> UpdateOrganizationName(UpdateOrganizationNameRequest request)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organization/update/name")
            .WithBody(request)
            .Build()
            .PutAsync<UpdateOrganizationNameResponse>()
            .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// Reads the locale configuration from the same route that UpdateOrganizationLocaleConfigAsync
    /// writes to with PUT.
    /// </summary>
    public async Task<Result<OrganizationLocaleConfig>> GetOrganizationLocaleConfigAsync(string organizationId)
    {
        var response = await new HttpRequestBuilder()
            .WithClient(httpClient)
            .WithEndpoint($"/api/organizations/{organizationId}/locale-config")
            .Build()
            .GetAsync<OrganizationLocaleConfig>()
            .ConfigureAwait(false);

        return response;

    }

    /// <summary>
    /// The organization id for the path is read from the command, and the same command is also sent
    /// as the body, so the path and the body both carry it.
    /// </summary>
    public async Task<Result<UpdateOrganizationLocaleResult>> UpdateOrganizationLocaleConfigAsync(UpdateOrganizationLocaleCommand command)
    {
        var response = await new HttpRequestBuilder()
           .WithClient(httpClient)
           .WithEndpoint($"/api/organizations/{command.OrganizationId}/locale-config")
           .WithBody(command)
           .Build()
           .PutAsync<UpdateOrganizationLocaleResult>()
           .ConfigureAwait(false);

        return response;
    }

    /// <summary>
    /// Cutoff times are fetched per organization id.
    /// </summary>
    public async Task<Result<LocationCutoffTimesResult>> GetLocationCutoffTimesAsync(string organizationId)
    {
        var response = await new HttpRequestBuilder()
           .WithClient(httpClient)
           .WithEndpoint($"/api/organization/{organizationId}/location-cutoff-times")
           .Build()
           .GetAsync<LocationCutoffTimesResult>()
           .ConfigureAwait(false);

        return response;
    }
}
