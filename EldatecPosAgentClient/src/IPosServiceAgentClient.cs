/*
 * Contract for the POS agent service client: thirteen async operations, each taking one request
 * model and returning one response model.
 */
using System.Threading.Tasks;
using Eldatec.Pos.Data;

namespace Eldatec.Pos.Agent.Client
{
	public interface IPosServiceAgentClient
	{
		Task<AuthorizeProxyResponse> AuthorizeProxyAsync(AuthorizeProxyRequest authorizeProxyRequest);
		/// <summary>
		/// BulkSetItem86List, GenerateSasTokenUri, MenuSyncFinished and SyncPos all take
		/// PosProxyRequest; in PosServiceAgentClient they differ by endpoint path and response
		/// type.
		/// </summary>
		Task<StatusResponse> BulkSetItem86ListAsync(PosProxyRequest posProxyRequest);
		Task<PosProxyAgentCodeResponse> CreateProxyRegistrationCodeAsync(PosProxyAgentCodeRequest posProxyAgentCodeRequest);
		Task<StatusResponse> DisenrollDeviceAsync(DisenrollmentRequest disenrollmentRequest);
		Task<StatusResponse> EnrollDeviceAsync(EnrollmentRequest enrollmentRequest);
		Task<StatusResponse> EventLogsAsync(EventLogRequest eventLogRequest);
		Task<GenerateSasTokenUriResponse> GenerateSasTokenUriAsync(PosProxyRequest posProxyRequest);
		/// <summary>
		/// PosServiceAgentClient implements this as a POST with the request in the body.
		/// </summary>
		Task<ProxyConfigResponse> GetProxyConfigurationAsync(ProxyConfigRequest proxyConfigRequest);
		Task<StatusResponse> MenuSyncFinishedAsync(PosProxyRequest posProxyRequest);
		Task<RegisterProxyResponse> RegisterAgentAsync(RegisterProxyRequest registerProxyRequest);
		Task<StatusResponse> SendHealthReportAsync(ProxyHealthReportRequest healthReport);
		Task<StatusResponse> SyncPosAsync(PosProxyRequest posProxyRequest);
		Task<UploadResponse> UploadAsync(UploadRequest uploadToBlobRequest);
	}

}
