namespace Pos.NCR.Models
{
    /// <summary>
    /// Body of an order-status or item-availability subscription request.
    /// </summary>
    public class NCRItemAvailabilityReq
    {
        public string name { get; set; }
        public string description { get; set; }
        public bool payloadDelivered { get; set; }
        public NCREndpoint endpoint { get; set; }
    }

    /// <summary>
    /// Where NCR delivers the notifications.
    /// </summary>
    public class NCREndpoint
    {
        public string name { get; set; }
        public string description { get; set; }
        public string destinationUrl { get; set; }
    }

    /// <summary>
    /// Reply to a subscription request; it is only logged.
    /// </summary>
    public class NCRItemAvailabilityResponse
    {
    }

    /// <summary>
    /// Reply to a subscription lookup; a 404 status code or any message means not found.
    /// </summary>
    public class NCRFindSubscribeWebhookResponse
    {
        public int? StatusCode { get; set; }
        public string Message { get; set; }
    }
}
