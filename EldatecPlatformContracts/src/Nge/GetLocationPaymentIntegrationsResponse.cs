/*
 * JSON contracts, bound by System.Text.Json attribute names, for a location's payment integration
 * settings and its POS sync setup. GetLocationPaymentIntegrationsResponse holds the default
 * tender, an optional flag, the location's configured integrations (PaymentIntegrationConfig) and
 * the integration definitions it could use (PaymentIntegrationDefinitionVM).
 * PosSyncIntegrationConfig nests a list of UpdatePosPosSyncSchedule, and each schedule may hold a
 * PosSyncIntervalVM. Collections that have initializers come out empty rather than null when their
 * JSON property is missing, though an explicit JSON null still replaces them with null.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

public class PaymentIntegrationConfig
{
    [JsonPropertyName("paymentIntegrationId")]
    public string PaymentIntegrationId { get; set; }

    [JsonPropertyName("settings")]
    public FormValues Settings { get; set; }

    [JsonPropertyName("binRanges")]
    public List<PaymentIntegrationConfigBinRange> BinRanges { get; set; }

    [JsonPropertyName("displayName")]
    public string DisplayName { get; set; }

    [JsonPropertyName("displayOrder")]
    public int DisplayOrder { get; set; }

    /// <summary>
    /// Unlike the other strings in this class, these two start as "", so a missing JSON property
    /// leaves an empty string instead of null.
    /// </summary>
    [JsonPropertyName("checkoutImagePath")]
    public string CheckoutImagePath { get; set; } = "";
    
    [JsonPropertyName("tender")]
    public string Tender { get; set; } = "";
}

public class CardNetworkMappingVM
{
    [JsonPropertyName("unknown")]
    public string Unknown { get; set; }
    
    [JsonPropertyName("visa")]
    public string Visa { get; set; }
    
    [JsonPropertyName("masterCard")]
    public string MasterCard { get; set; }
    
    [JsonPropertyName("amex")]
    public string Amex { get; set; }
    
    [JsonPropertyName("discover")]
    public string Discover { get; set; }
}

public class GetLocationPaymentIntegrationsResponse
{
    [JsonPropertyName("defaultPaymentTender")]
    public string DefaultPaymentTender { get; set; }

    /// <summary>
    /// Nullable, so a missing or null value stays null and is kept apart from an explicit false;
    /// the update request declares the same property as a plain bool.
    /// </summary>
    [JsonPropertyName("enableAmazonOnePay")]
    public bool? EnableAmazonOnePay { get; set; }

    /// <summary>
    /// Starts as an empty list, so callers can enumerate it even when the JSON has no
    /// "configuredList" property.
    /// </summary>
    [JsonPropertyName("configuredList")]
    public List<PaymentIntegrationConfig> ConfiguredList { get; set; } = new List<PaymentIntegrationConfig>();

    [JsonPropertyName("availableIntegrations")]
    public List<PaymentIntegrationDefinitionVM> AvailableIntegrations { get; set; } = new List<PaymentIntegrationDefinitionVM>();
}

public class PaymentIntegrationDefinitionVM
{
    [JsonPropertyName("paymentIntegrationId")]
    public string PaymentIntegrationId { get; set; }

    [JsonPropertyName("displayName")]
    public string DisplayName { get; set; }

    [JsonPropertyName("paymentMethod")]
    public string PaymentMethod { get; set; }

    /// <summary>
    /// Both field maps start empty and are keyed by string; entries are whatever the JSON supplies,
    /// with no check on their keys.
    /// </summary>
    [JsonPropertyName("locationFields")]
    public Dictionary<string, FormFieldType> LocationFields { get; set; } = new Dictionary<string, FormFieldType>();

    [JsonPropertyName("kioskFields")]
    public Dictionary<string, FormFieldType> KioskFields { get; set; } = new Dictionary<string, FormFieldType>();

    [JsonPropertyName("paymentIntegrationUrls")]
    public List<PaymentIntegrationUrl> PaymentIntegrationUrls { get; set; } = new List<PaymentIntegrationUrl>();

    [JsonPropertyName("paymentDeviceConnectionType")]
    public List<PaymentDeviceConnectionType> PaymentDeviceConnectionType { get; set; } = new List<PaymentDeviceConnectionType>();

    [JsonPropertyName("storeTransactionsTypes")]
    public List<IntKeyValuePairType> StoreTransactionsTypes { get; set; } = new List<IntKeyValuePairType>();
    
    [JsonPropertyName("diverNameTypes")]
    public List<IntKeyValuePairType> DiverNameTypes { get; set; } = new List<IntKeyValuePairType>();
    
    [JsonPropertyName("baudRates")]
    public List<StringKeyValuePairType> BaudRates { get; set; } = new List<StringKeyValuePairType>();
    
    [JsonPropertyName("handShakes")]
    public List<IntKeyValuePairType> HandShakes { get; set; } = new List<IntKeyValuePairType>();
    
    [JsonPropertyName("stopBits")]
    public List<IntKeyValuePairType> StopBits { get; set; } = new List<IntKeyValuePairType>();
}

public class PosSyncIntegrationConfig
{
    [JsonPropertyName("id")]
    public string Id { get; set; }

    [JsonPropertyName("posIntegrationId")]
    public string PosIntegrationId { get; set; }

    /// <summary>
    /// Held as one raw string; nothing in this class parses or checks what it contains.
    /// </summary>
    [JsonPropertyName("fields")]
    public string Fields { get; set; }

    /// <summary>
    /// Has no initializer and no constructor sets it, so it is null when the JSON omits
    /// "syncSchedule".
    /// </summary>
    [JsonPropertyName("syncSchedule")]
    public List<UpdatePosPosSyncSchedule> SyncSchedule { get; set; }

    [JsonPropertyName("posIntegrationName")]
    public string PosIntegrationName { get; set; }
}

public class UpdatePosPosSyncSchedule
{
    [JsonPropertyName("daysOfTheWeek")]
    public List<WeekDay> DaysOfTheWeek { get; set; }

    /// <summary>
    /// Plain ints with no range checks here, so any integer in the JSON is accepted, and a missing
    /// value becomes 0.
    /// </summary>
    [JsonPropertyName("scheduleHour")]
    public int ScheduleHour { get; set; }

    [JsonPropertyName("scheduleHourQuarter")]
    public int ScheduleHourQuarter { get; set; }

    [JsonPropertyName("isFixedTime")]
    public bool IsFixedTime { get; set; }

    /// <summary>
    /// Not set by the constructor, so a schedule without "syncInterval" carries null here.
    /// </summary>
    [JsonPropertyName("syncInterval")]
    public PosSyncIntervalVM SyncInterval { get; set; }

    [JsonPropertyName("snapshotTypes")]
    public List<UpdatePosRequestPosSnapshotType> SnapshotTypes { get; set; }

    /// <summary>
    /// Gives both lists empty instances before deserialization fills properties, so a schedule
    /// built in code or read from JSON without these arrays never exposes null lists.
    /// </summary>
    public UpdatePosPosSyncSchedule()
    {
        DaysOfTheWeek = new List<WeekDay>();
        SnapshotTypes = new List<UpdatePosRequestPosSnapshotType>();
    }
}

public class PosSyncIntervalVM
{
    /// <summary>
    /// Missing times deserialize to default(DateTime), and a missing "intervalMinutes" becomes 0;
    /// no check ties StartTime before EndTime.
    /// </summary>
    [JsonPropertyName("startTime")]
    public DateTime StartTime { get; set; }

    [JsonPropertyName("endTime")]
    public DateTime EndTime { get; set; }

    [JsonPropertyName("intervalMinutes")]
    public int IntervalMinutes { get; set; }
}
