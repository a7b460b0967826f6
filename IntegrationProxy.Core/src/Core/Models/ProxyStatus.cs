/*
 * Lists the two states the proxy can be in: stopped or running.
 */
namespace IntegrationProxy.Core.Models
{
	public enum ProxyStatus
	{
		Stopped,
		Running
	}
}
