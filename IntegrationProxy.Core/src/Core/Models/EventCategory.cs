/*
 * Lists the categories an event can belong to, such as menu or orders.
 */
namespace IntegrationProxy.Core.Models
{
	public enum EventCategory
	{
		Item86,
		Logs,
		Menu,
		Order,
		System,
	}
}
