namespace Pos.NCR
{
    /// <summary>
    /// Connection and behavior settings for one POS integration. The client reads Organization,
    /// EnterpriseUnit, MenuName, BaseUrl and the two keys.
    /// </summary>
    public class NCRIntegrationConfiguration
    {
        /// <summary>
        /// The NCR Account organization
        /// </summary>
        public string? Organization { get; set; }

        /// <summary>
        /// The NCR enterprise unit to connect to
        /// </summary>
        public string? EnterpriseUnit { get; set; }

        /// <summary>
        /// The NCR Menu to retreive. If undefined, default to first menu.
        /// </summary>
        public string? MenuName { get; set; }

        /// <summary>
        /// Indicates if MenuName is defined
        /// </summary>
        /// <returns></returns>
        public bool IsMenuNameDefined()
        {
            // Both an empty string and null count as undefined. In that case ReadMenuDetail falls
            // back to the first menu.
            return !string.IsNullOrEmpty(MenuName);
        }

        /// <summary>
        /// Indicate to enable or disable Webhooks
        /// </summary>
        public bool EnableWebhooks { get; set; }

        /// <summary>
        /// Id of Quick Service Restaurant Payment Tender
        /// </summary>
        public string? ExternalTenderID { get; set; }

        /// <summary>
        /// Id of the open discount
        /// </summary>
        public string? openDiscountID { get; set; }

        /// <summary>
        /// To enable phone number in order
        /// </summary>
        public bool IsQSRKDSPhoneNumber { get; set; }

        /// <summary>
        /// phone number ID
        /// </summary>
        public string? ItemWithPhoneNumber { get; set; }


        /// <summary>
        /// QSR instore ordering on/off
        /// </summary>
        public bool? inStoreOrdering { get; set; }

        /// <summary>
        /// Full URL for Eldatec Agent v1
        /// </summary>
        public string? eldatecAgentAPIHost1 { get; set; }

        /// <summary>
        /// Unique Eldatec Agent handler Id
        /// </summary>
        public string? handlerId { get; set; }

        /// <summary>
        /// Base URL for Eldatec Agent authentication
        /// </summary>
        public string? authenticationBaseUrl { get; set; }

        /// <summary>
        /// Base URL for Eldatec agent Order management
        /// </summary>
        public string? orderBaseUrl { get; set; }

        /// <summary>
        /// Flag to determine if we are using v2 of the Eldatec Agent rollout
        /// </summary>
        public bool isAgentV2 { get; set; }

        /// <summary>
        /// NCR's public host unless the "baseUrl" option names another one.
        /// </summary>
        public string BaseUrl { get; set; } = "https://api.ncr.com";

        /// <summary>
        /// Used as the visible key id in the authorization header, before the colon.
        /// </summary>
        public string SharedKey { get; set; } = "<SHARED_KEY>";

        /// <summary>
        /// Combined with the request timestamp to form the HMAC key. It is never sent itself.
        /// </summary>
        public string SecretKey { get; set; } = "<SECRET_KEY>";
    }
}
