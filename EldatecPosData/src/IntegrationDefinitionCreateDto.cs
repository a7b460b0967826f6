/*
 * Defines the creation payload for an integration definition, plus two nested flag sets. Nested
 * settings and collections start as fresh empty instances, so an omitted value yields all-false
 * flags or empty lists. The nullable types still let JSON set them to null explicitly. The update
 * and full records inherit every property here.
 */
namespace Eldatec.Pos.Data;

public record IntegrationDefinitionCreateDto
{
    public string DisplayName { get; set; } = null!;
    public string Vendor { get; set; } = null!;
    public string? IntegrationVersion { get; set; }
    public bool? IsCloudIntegration { get; set; }
    public List<string>? RequiredTenderTypes { get; set; } = new List<string>();
    public bool? RequiresOrderTypeMapping { get; set; }
    public string? WebhookIdField { get; set; }
    public string? WebhookRecordName { get; set; }
    public string? AssemblyName { get; set; }
    public bool Active { get; set; } = true;
    /// <summary>
    /// Nullable yet defaulted to false, so null appears only when explicitly assigned.
    /// </summary>
    public bool? IsAgentIntegration { get; set; } = false;
    public PosSyncSettingConfig? DefaultPosSyncSettings { get; set; } = new();
    public KioskPushSettingConfig? DefaultKioskPushSettings { get; set; } = new();
    public Dictionary<string, object?>? ConnectorConfigFields { get; set; } = new Dictionary<string, object?>();
}


public record PosSyncSettingConfig
{
    public bool MenuItemOverrides { get; set; }
    public bool MenuCategoryOverrides { get; set; }
    public bool ModifierGroupOverrides { get; set; }
    public bool ModifierOverrides { get; set; }
    public bool UpsellOverrides { get; set; }
    public bool DiscountOverrides { get; set; }
}

public record KioskPushSettingConfig
{
    public bool KioskPriceUpdate { get; set; }
    public bool KioskFullMenuUpdate { get; set; }
}
