/*
 * Serves the gRPC OAuth and staff sign-in service by passing each request unchanged to an optional
 * IPosOAuthInteractor. Before delegating, every handler checks that the interactor exists. When it
 * does not, the call fails with a gRPC Unimplemented status instead of a null reference.
 */
using Grpc.Core;
using Pos.Sdk.Protos;
using System.Threading.Tasks;

namespace Pos.Sdk.PosIntegration;

internal class PosOAuthService : PosOauthIntegrationService.PosOauthIntegrationServiceBase
{
	private readonly IPosOAuthInteractor oAuthInteractor;

	/// <summary>
	/// The null default lets the service be constructed even when no IPosOAuthInteractor is
	/// supplied.
	/// </summary>
	public PosOAuthService(IPosOAuthInteractor oAuthInteractor = null)
	{
		this.oAuthInteractor = oAuthInteractor;
	}

	private void AssertOAuthInteractor()
	{
		if (oAuthInteractor == null)
		{
			// Callers receive Unimplemented with an empty detail string from every method of this
			// service while the interactor is missing.
			throw new RpcException(new Status(StatusCode.Unimplemented, ""));
		}
	}

	/// <summary>
	/// The assertion must run before oAuthInteractor is touched; the field is fixed at construction
	/// and may stay null for the service's whole lifetime.
	/// </summary>
	public override Task<GetRedirectUriReply> GetRedirectUri(GetRedirectUriRequest request,
		ServerCallContext context)
	{
		AssertOAuthInteractor();
		return oAuthInteractor.GetRedirectUri(request);
	}

	public override Task<ExchangeAuthorizationCodeReply> ExchangeAuthorizationCode(
		ExchangeAuthorizationCodeRequest request, ServerCallContext context)
	{
		AssertOAuthInteractor();
		return oAuthInteractor.ExchangeAuthorizationCode(request);
	}

	public override Task<RefreshTokensReply> RefreshTokens(RefreshTokensRequest request,
		ServerCallContext context)
	{
		AssertOAuthInteractor();
		return oAuthInteractor.RefreshTokens(request);
	}

	public override Task<GetMerchantLocationsReply> GetMerchantLocations(GetMerchantLocationsRequest request, ServerCallContext context)
	{
		AssertOAuthInteractor();
		return oAuthInteractor.GetMerchantLocations(request);
	}
	
	public override Task<StaffAuthenticateReply> StaffAuthenticate(StaffAuthenticateRequest request,
		ServerCallContext context)
	{
		AssertOAuthInteractor();
		return oAuthInteractor.StaffAuthenticate(request);
	}

	public override Task<StaffSignInReply> StaffSignIn(StaffSignInRequest request,
		ServerCallContext context)
	{
		AssertOAuthInteractor();
		return oAuthInteractor.StaffSignIn(request);
	}
}
