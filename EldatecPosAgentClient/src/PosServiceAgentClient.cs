/*
 * Client for the POS agent service. Each operation POSTs its request model as JSON to a fixed path
 * appended to the base Uri and returns the parsed response. Every call goes through the
 * two-type-parameter PostAsJsonAsync extension, so server errors surface as PosConnector
 * exceptions, PosServiceApiException or HttpRequestException. One HttpClient, created in the
 * constructor with an optional Bearer token, serves every call and is released by Dispose.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Eldatec.Pos.Agent.Client.Common.Extensions;
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Agent.Client
{
	public class PosServiceAgentClient : IDisposable, IPosServiceAgentClient
	{
		private readonly HttpClient Client;
		/// <summary>
		/// Base address for all endpoints: paths are appended to its AbsoluteUri text with no
		/// separator, so it must end with a slash (a bare host gets one from AbsoluteUri).
		/// </summary>
		private readonly Uri uri = null!;

		/// <summary>
		/// A null uri throws ArgumentException; a null or empty token leaves the Authorization
		/// header unset.
		/// </summary>
		public PosServiceAgentClient(Uri uri, string? authorizationToken = null)
		{
			this.uri = uri ?? throw new ArgumentException(nameof(uri));
			this.Client = new HttpClient();

			if (!string.IsNullOrEmpty(authorizationToken))
			{
				// Set as a default header, so the token goes with every request from this
				// instance.
				this.Client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", authorizationToken);
			}
		}

		public async Task<AuthorizeProxyResponse> AuthorizeProxyAsync(AuthorizeProxyRequest authorizeProxyRequest)
		{
			// Example: a base ending in /api/ yields /api/authorize, while one ending in /api
			// yields /apiauthorize.
			return await this.Client.PostAsJsonAsync<AuthorizeProxyRequest, AuthorizeProxyResponse>(new Uri(uri.AbsoluteUri + $"authorize"), authorizeProxyRequest);
		}

		public async Task<StatusResponse> BulkSetItem86ListAsync(PosProxyRequest posProxyRequest)
		{
			return await this.Client.PostAsJsonAsync<PosProxyRequest, StatusResponse>(new Uri(uri.AbsoluteUri + $"item86-bulk"), posProxyRequest);
		}

		public async Task<PosProxyAgentCodeResponse> CreateProxyRegistrationCodeAsync(PosProxyAgentCodeRequest posProxyAgentCodeRequest)
		{
			return await this.Client.PostAsJsonAsync<PosProxyAgentCodeRequest, PosProxyAgentCodeResponse>(new Uri(uri.AbsoluteUri + $"generate-code"), posProxyAgentCodeRequest);
		}

		public async Task<StatusResponse> DisenrollDeviceAsync(DisenrollmentRequest disenrollmentRequest)
		{
			return await this.Client.PostAsJsonAsync<DisenrollmentRequest, StatusResponse>(new Uri(uri.AbsoluteUri + $"disenroll"), disenrollmentRequest);
		}

		public async Task<StatusResponse> EnrollDeviceAsync(EnrollmentRequest enrollmentRequest)
		{
			return await this.Client.PostAsJsonAsync<EnrollmentRequest, StatusResponse>(new Uri(uri.AbsoluteUri + $"enroll"), enrollmentRequest);
		}

		public async Task<StatusResponse> EventLogsAsync(EventLogRequest eventLogRequest)
		{
			return await this.Client.PostAsJsonAsync<EventLogRequest, StatusResponse>(new Uri(uri.AbsoluteUri + $"event-logs"), eventLogRequest);
		}

		public async Task<GenerateSasTokenUriResponse> GenerateSasTokenUriAsync(PosProxyRequest posProxyRequest)
		{
			return await this.Client.PostAsJsonAsync<PosProxyRequest, GenerateSasTokenUriResponse>(new Uri(uri.AbsoluteUri + $"generate-sas-token"), posProxyRequest);
		}

		public async Task<ProxyConfigResponse> GetProxyConfigurationAsync(ProxyConfigRequest proxyConfigRequest)
		{
			// Sent as a POST with the request in the body, not as a GET.
			return await this.Client.PostAsJsonAsync<ProxyConfigRequest, ProxyConfigResponse>(new Uri(uri.AbsoluteUri + $"proxy-configuration"), proxyConfigRequest);
		}

		public async Task<StatusResponse> MenuSyncFinishedAsync(PosProxyRequest posProxyRequest)
		{
			return await this.Client.PostAsJsonAsync<PosProxyRequest, StatusResponse>(new Uri(uri.AbsoluteUri + $"menu-sync-finished"), posProxyRequest);
		}

		public async Task<RegisterProxyResponse> RegisterAgentAsync(RegisterProxyRequest registerProxyRequest)
		{
			return await this.Client.PostAsJsonAsync<RegisterProxyRequest, RegisterProxyResponse>(new Uri(uri.AbsoluteUri + $"register"), registerProxyRequest);
		}

		public async Task<StatusResponse> SendHealthReportAsync(ProxyHealthReportRequest healthReport)
		{
			return await this.Client.PostAsJsonAsync<ProxyHealthReportRequest, StatusResponse>(new Uri(uri.AbsoluteUri + $"send-health-report"), healthReport);
		}

		public async Task<StatusResponse> SyncPosAsync(PosProxyRequest posProxyRequest)
		{
			return await this.Client.PostAsJsonAsync<PosProxyRequest, StatusResponse>(new Uri(uri.AbsoluteUri + $"sync-pos"), posProxyRequest);
		}

		public async Task<UploadResponse> UploadAsync(UploadRequest uploadToBlobRequest)
		{
			return await this.Client.PostAsJsonAsync<UploadRequest, UploadResponse>(new Uri(uri.AbsoluteUri + $"upload"), uploadToBlobRequest);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the public Dispose passes true; this class declares no finalizer, so the false path
		/// does nothing here.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.Client.Dispose();
			}
		}
	}
}
