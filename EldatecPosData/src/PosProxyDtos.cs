/*
 * Defines plain data-transfer types with no behaviour: webhook events, order pre-calculation and
 * submission messages, proxy registration, authorization and configuration, and file uploads. Many
 * members start as string.Empty, a new list or a new instance, so a freshly built object has no
 * null there, while members without an initializer stay null until set. Byte arrays travel in JSON
 * as base64 text through Base64StringToByteArrayConverter.
 */
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace Eldatec.Pos.Data;

public class PosWebhookEventDto
{
    /// <summary>
    /// The required modifier makes the compiler demand this member in every object initializer, and
    /// [Required] lets DataAnnotations validation reject a null or empty value.
    /// </summary>
    [Required]
    public required string PosConnectorConfigurationId { get; set; }
    public WebhookEventType EventType { get; set; }
    
    public string LocationId { get; set; }
    public string OrderId { get; set; }
    public string OrderStatus { get; set; }
    public string DeduplicationKey { get; set; }
}

public class PosWebhookInfoDto
{
    public string PosConnectorConfigurationId { get; set; }
    public string MenuItemId { get; set; }
    public bool IsOutOfStock { get; set; }
    public string EventType { get; set; }
    public string EventData { get; set; }
    public DateTime CreatedOn { get; set; }
}

public class PreCalculateOrderRequestBody
{
    public PosOrderDto Order { get; set; }
    public string SessionId { get; set; }
    public string DeviceId { get; set; }
    public string DeviceName { get; set; }
}

public class PreCalculateOrderLineItemDto
{
    public string Id { get; set; }
    public int Total { get; set; }
}

public class PreCalculateOrderReplyDto
{
    /// <summary>
    /// Starts as an empty list, so a reply built without line items exposes no null collection.
    /// </summary>
    public List<PreCalculateOrderLineItemDto> LineItems { get; set; } = new();
    public OrderTotalValuesDto Totals { get; set; }
}


public class ProxyConfigRequest
{
    public string SyncVersion { get; set; } = string.Empty;
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
}

public class ProxyConfigResponse
{
    /// <summary>
    /// Defaults to a new ProxyConfiguration, so a response constructed without one still has an
    /// object to read.
    /// </summary>
    public ProxyConfiguration ProxyConfiguration { get; set; } = new ProxyConfiguration();
}

public class MenuTransformation
{
    public string Transformation { get; set; } = string.Empty;
    public string MenuWorkflowName { get; set; } = string.Empty;
    public string OrderWorkflowName { get; set; } = string.Empty;
}

public class ProxyInventoryCheckConfig
{
    public bool Enabled { get; set; }
    /// <summary>
    /// Nullable, so a missing threshold stays null and is distinct from an explicit zero.
    /// </summary>
    public int? Threshold { get; set; }
    public int IntervalMinutes { get; set; }
}

public class MenuSyncConfig
{
    public List<MenuSyncTime> SyncTimes { get; set; } = new();
}

public class MenuSyncTime
{
    public int ScheduleHour { get; set; }
    public int ScheduleHourQuarter { get; set; }
    /// <summary>
    /// Holds System.DayOfWeek values and is an empty list when none are given.
    /// </summary>
    public List<DayOfWeek> DaysOfWeek { get; set; } = new();
}

public class ProxyHealthReportTelemetry
{
    /// <summary>
    /// The name of the telemetry
    /// </summary>
    public string Telemetry { get; set; } = string.Empty;

    /// <summary>
    /// The value of the telemetry
    /// </summary>
    public string Value { get; set; } = string.Empty;
}

public class AuthorizeProxyRequest
{
    public string RefreshToken { get; set; } = string.Empty;
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
}

public class PosProxyRequest
{
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
}

public class GenerateSasTokenUriResponse
{
    public string SasTokenUri { get; set; } = string.Empty;
}

public class RegisterProxyRequest
{
    public string Code { get; set; } = string.Empty;
}

public class RegisterProxyResponse
{
    public string RefreshToken { get; set; } = string.Empty;
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
}

public class PosProxyAgentCodeResponse
{
    public string Code { get; set; } = string.Empty;
}

public class PosProxyAgentCodeRequest
{
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
}


public class UploadRequest
{
    /// <summary>
    /// Unlike SnapshotRawFileDto.Data, this byte array is nullable with no default, so a request
    /// without content leaves it null instead of an empty array.
    /// </summary>
    [JsonConverter(typeof(Base64StringToByteArrayConverter))]
    public byte[]? FileContent { get; set; }
    public string PosConnectorConfigurationId { get; set; } = string.Empty;
    public string FilePath { get; set; } = string.Empty;
}

public class UploadResponse
{
    public bool Success { get; set; }
}

public class SnapshotRawFileDto
{
    /// <summary>
    /// Init-only members can be set only in an object initializer or during deserialization, not
    /// changed afterwards.
    /// </summary>
    public string FileName { get; init; } = string.Empty;

    // Base64 content on the wire (DTO stays binary; converter handles base64)
    [JsonConverter(typeof(Base64StringToByteArrayConverter))]
    public byte[] Data { get; init; } = Array.Empty<byte>();
}
/// <summary>
/// As a record, two bodies compare equal member by member, but Discounts and Payments are lists,
/// which compare by reference.
/// </summary>
public record SubmitOrderRequestBody
{
    public string MenuSnapshotArtifactId { get; set; }
    public PosOrderDto Order { get; set; }
    public OrderTipDto Tip { get; set; }
    public string SessionId { get; set; }
    public string OrderId { get; set; }
    public List<OrderDiscountDto> Discounts { get; set; }
    public List<OrderPaymentDto> Payments { get; set; }
    /// <summary>
    /// Starts as a new OrderIdentityDto, unlike Order, Tip, LoyaltyInfo and Totals, which stay null
    /// until set.
    /// </summary>
    public OrderIdentityDto Identity { get; set; } = new OrderIdentityDto();
    public string ClientIpAddress { get; set; }
    public OrderLoyaltyInfoDto LoyaltyInfo { get; set; }
    /// <summary>
    /// Nullable, so null means no charity value was sent, separate from zero.
    /// </summary>
    public int? CharityAmount { get; set; }
    public OrderTotalValuesDto Totals { get; set; }
    public string DeviceId { get; set; }
    public string DeviceName { get; set; }

    /// <summary>
    /// Defaults to 1, so a body built without setting it counts as the first attempt.
    /// </summary>
    public int SubmitAttempt { get; set; } = 1;
}

public class SubmitOrderReplyDto
{
    public string OrderId { get; set; }
    public string PosOrderToken { get; set; }
    public OrderEta Eta { get; set; }
    public string SurveyQrData { get; set; }
    /// <summary>
    /// Empty by default; the Taxes and Fees of each line item likewise start as empty lists.
    /// </summary>
    public List<OrderItemsLineItemDto> LineItems { get; set; } = new();
}

public class OrderItemsLineItemDto
{
    public string LineItemId { get; set; } = string.Empty;
    public string ItemId { get; set; } = string.Empty;
    public string ItemName { get; set; } = string.Empty;
    public string SerialNo { get; set; }
    public List<OrderTaxLineItemDto> Taxes { get; set; } = new();
    public List<OrderFeeLineItemDto> Fees { get; set; } = new();
}

public class OrderEta
{
    public string EstimatedEta { get; set; }
}
