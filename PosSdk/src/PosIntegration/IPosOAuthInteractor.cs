using Pos.Sdk.Protos;
using System.Threading.Tasks;

namespace Pos.Sdk.PosIntegration
{
    /// <summary>
    /// Interface IPosOAuthInteractor
    /// </summary>
    public interface IPosOAuthInteractor
    {
        /// <summary>
        /// Gets the redirect URI.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;GetRedirectUriReply&gt;.</returns>
        Task<GetRedirectUriReply> GetRedirectUri(GetRedirectUriRequest request);

        /// <summary>
        /// Exchanges the authorization code.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;ExchangeAuthorizationCodeReply&gt;.</returns>
        Task<ExchangeAuthorizationCodeReply> ExchangeAuthorizationCode(ExchangeAuthorizationCodeRequest request);

        /// <summary>
        /// Refreshes the tokens.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;RefreshTokensReply&gt;.</returns>
        Task<RefreshTokensReply> RefreshTokens(RefreshTokensRequest request);

        /// <summary>
        /// Gets the merchant locations.
        /// </summary>
        /// <param name="input">The input.</param>
        /// <returns>Task&lt;GetMerchantLocationsReply&gt;.</returns>
        Task<GetMerchantLocationsReply> GetMerchantLocations(GetMerchantLocationsRequest input);

        /// <summary>
        /// Staffs the authenticate.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;StaffAuthenticateReply&gt;.</returns>
        Task<StaffAuthenticateReply> StaffAuthenticate(StaffAuthenticateRequest request);

        /// <summary>
        /// The staff sign in.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Task&lt;StaffSignInReply&gt;.</returns>
        Task<StaffSignInReply> StaffSignIn(StaffSignInRequest request);
    }
}
