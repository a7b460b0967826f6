/*
 * Device and peripheral health enums serialized as names, plus the telemetry key strings cpu and
 * memory.
 */
using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Gsh;

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DeviceState
{
    /// <summary>
    /// Values are implicit from 0 in declaration order, so inserting a member shifts every later
    /// number.
    /// </summary>
    Unknown, New, Up, PartialUp, Caution, Down, Deleted
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DeviceType { Unknown, Kiosk, KDS, Agent }

/// <summary>
/// Live is 0, so an unset mode is Live.
/// </summary>
[JsonConverter(typeof(JsonStringEnumConverter))]
public enum DeviceModeType { Live, Test }

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum HealthDataType
{
    SelfHealthReport, Connectivity, SolicitedHealthReport
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum HealthStatusType
{
    Unknown, Ok, DeviceConnected, DeviceDisconnected, DeviceCreated, DeviceDeleted, PeripheralDisconnected, Offline, InsufficientPaper, OutOfPaper, Dormant, Unconfigured, Rebooted, LowOnCards, OutOfCards, Disabled, IPL
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PeripheralState
{
    Unknown, New, Up, OutOfPaper, Unreachable, Down, Deleted, OutOfCards, Disabled
}

[JsonConverter(typeof(JsonStringEnumConverter))]
public enum PeripheralType
{
    Unknown, KitchenPrinter, ReceiptPrinter, PaymentTerminal, BarcodeScanner, CardDispenser
}

/// <summary>
/// Unlike the enums above, RegistrationCodeType has no JSON converter attribute, so it is written
/// as a number by default.
/// </summary>
public enum RegistrationCodeType
{
    Numeric, PassPhrase
}

public static class TelemetryKeys
{
    public const string CPU = "cpu";
    public const string Memory = "memory";
}
