using System.Text.Json.Serialization;

namespace Eldatec.Platform.Contracts.Nge;

/// <summary>
/// The company id appears both here and inside Company, and nothing here checks that the two match.
/// </summary>
public class UpdateCompanyCoreRequest
{
    /// <summary>
    /// These attributes fix the camelCase wire names whatever serializer naming policy is in use,
    /// so renaming a C# property never changes the JSON.
    /// </summary>
    [JsonPropertyName("companyId")]
    public string CompanyId { get; set; }

    /// <summary>
    /// Reference-typed members without initializers, such as this one, stay null when the field is
    /// absent from the JSON. The integration lists start empty, so an omitted list reads as none
    /// enabled, not null.
    /// </summary>
    [JsonPropertyName("company")]
    public CompanyDetailsCore Company { get; set; }
}

/// <summary>
/// Company details from core
/// </summary>
public class CompanyDetailsCore
{
    /// <summary>
    /// The Company Id
    /// </summary>
    [JsonPropertyName("companyId")]
    public string CompanyId { get; set; }

    /// <summary>
    /// Name of the company
    /// </summary>
    [JsonPropertyName("companyName")]
    public string CompanyName { get; set; }

    /// <summary>
    /// Business email of the company
    /// </summary>
    [JsonPropertyName("businessEmail")]
    public string BusinessEmail { get; set; }

    /// <summary>
    /// Business Phone Number of the company
    /// </summary>
    [JsonPropertyName("businessPhone")]
    public CompanyDetailsCorePhoneNumber BusinessPhone { get; set; }

    /// <summary>
    /// Alternate Phone Number of the company
    /// </summary>
    [JsonPropertyName("alternatePhone")]
    public CompanyDetailsCorePhoneNumber AlternatePhone { get; set; }

    /// <summary>
    /// Business logo of the company
    /// </summary>
    [JsonPropertyName("businessLogo")]
    public CompanyDetailsCoreImage BusinessLogo { get; set; }

    /// <summary>
    /// Active status of the company
    /// </summary>
    [JsonPropertyName("isActive")]
    public bool IsActive { get; set; }

    /// <summary>
    /// Address of the company
    /// </summary>
    [JsonPropertyName("address")]
    public CompanyDetailsCoreAddress Address { get; set; }

    /// <summary>
    /// Pos Integrations of the company
    /// </summary>
    [JsonPropertyName("enabledPosIntegrations")]
    public List<string> EnabledPosIntegrations { get; set; } = [];
    /// <summary>
    /// Payment Integrations of the company
    /// </summary>
    [JsonPropertyName("enabledPaymentIntegrations")]
    public List<string> EnabledPaymentIntegrations { get; set; } = [];

    /// <summary>
    /// Loyalty Integrations of the company
    /// </summary>
    [JsonPropertyName("enabledLoyaltyIntegrations")]
    public List<string> EnabledLoyaltyIntegrations { get; set; } = [];

    /// <summary>
    /// Tax Compliance Integrations of the company
    /// </summary>
    [JsonPropertyName("enabledTaxComplianceIntegrations")]
    public List<string> EnabledTaxComplianceIntegrations { get; set; } = [];
}


/// <summary>
/// Phone number of a company
/// </summary>
public class CompanyDetailsCorePhoneNumber
{
    /// <summary>
    /// E.g. US/CA
    /// </summary>
    [JsonPropertyName("countryCode")]
    public string CountryCode { get; set; }


    /// <summary>
    /// The phone number
    /// </summary>
    [JsonPropertyName("number")]
    public string Number { get; set; }
}
