/*
 * Lists event severity levels, ordered from Debug up to Critical.
 */
namespace IntegrationProxy.Core.Models
{
	public enum EventSeverity
	{
		Debug,
		Information,
		Warning,
		Error,
		Critical
	}
}
