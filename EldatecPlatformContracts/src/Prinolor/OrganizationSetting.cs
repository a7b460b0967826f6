using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Prinolor;

public enum SettingDataType
{
    String, Boolean
}

/// <summary>
/// The value of one setting of an organization; DataType tells which of the two values is used.
/// </summary>
public record OrganizationSetting
{
    public string OrganizationId { get; init; } = string.Empty;
    public string SettingId { get; init; } = string.Empty;
    public SettingDataType DataType { get; init; }
    public string? StringValue { get; init; }
    public bool? BooleanValue { get; init; }
}

/// <summary>
/// Each constant is a setting identifier looked up by value, so the strings must not change.
/// </summary>
public static class SystemOrganizationSettings
{
    /// <summary>
    /// System setting for enabling or disabling the ECM on the Locations.
    /// </summary>
    public const string EnableEnterpriseConfigurationManagementId = "ost-E64430FF-9D39-4BB6-9D7E-FC9BAF46B23B";

    public const string EnableECMForKioskDataset = "ost-95B41618-873A-4017-8B8A-B37CBA1EAEB0";

    public const string EnableECMForKioskAndMenuDatasets = "ost-C3EE46C4-09F1-42DC-8AB6-1C45E663188F";
    
    /// <summary>
    /// This identifier is lower case while the others are upper case; lookups that compare
    /// case-sensitively need the exact text.
    /// </summary>
    public const string EnableComplexEventProcessingId = "ost-1625cffe-edf0-4cdf-b6e5-c48e56e2448d";

    public const string EnableSmartUpsells = "ost-C9C2213A-2E85-440C-8662-7B5C7C1571EA";

    public const string EnableABTesting = "ost-7D7AD688-FB6F-4E87-B940-D73CAA246399";

    public const string EnableFeedbackSurvey = "ost-8A3DE810-3321-479D-9347-AFFBFCEC9B06";

    public const string EnableDigitalMenuBoard = "ost-0657BAE7-EECF-4825-9FE6-5CCE6D18910D";

    public const string ApiKey = "ost-2554AF91-BAF3-4BB2-B22A-7026D3BA5206";

    public const string DigitalMenuBoardDefaultFormat = "ost-109E8023-CEF5-4FBD-B28D-466758DAA1D4";
    
    /// <summary>
    /// The API Key for VXT services
    /// </summary>
    public const string VxtApiKey = "ost-77AC48C8-BC4F-4E54-ACBD-360D7D72860C";

    public const string EnableMultiConcepts = "ost-52B64A51-872A-4E2D-BF7A-2AD757B7E874";

    /// <summary>
    /// System setting for enabling or disabling the Kitchen Display System on the Locations.
    /// </summary>
    public const string EnableKitchenDisplaySystem = "ost-B6E99546-C1A8-402E-BD74-603D408F85BF";
}
