/*
 * Lists recordable event kinds, mostly paired as an action and its completed form (Create,
 * Created) or a request and its response.
 */
namespace IntegrationProxy.Core.Models
{
	public enum EventType
	{
		Close,
		Closed,
		Create,
		Created,
		Update,
		Updated,
		Delete,
		Deleted,
		Add,
		Added,
		Started,
		Finished,
		Failed,
		Sync,
		Synced,
		Validate,
		Validated,
		Submit,
		Submitted,
		OpenOrders,
		LookupOpenOrders,
		OpenOrdersReturned,
		CheckInUser,
		UserCheckedIn,
		OrderValidateRequest,
		OrderValidateResponse,
		OrderSubmitRequest,
		OrderSubmitResponse,
		CardDetailsRequest,
		CardDetailsResponse,
		ActivateCardRequest,
		ActivateCardResponse,
	}
}
