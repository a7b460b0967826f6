/*
 * Describes one menu item: its names and texts, calories, product codes, tax group, active flag,
 * media and POS link ids.
 */
namespace Eldatec.Platform.Contracts.Gms;

public record MenuItemDetails
{
    /// <summary>
    /// The null! defaults only quiet nullable warnings; an instance built without setting these
    /// holds null.
    /// </summary>
    public string Id { get; init; } = null!;
    public string Name { get; init; } = null!;
    public string DisplayName { get; init; } = null!;
    public string ShortDescription { get; init; } = null!;
    public string Description { get; init; } = null!;
    public string Calories { get; init; } = null!;
    public string Upc { get; init; } = null!;
    public string Sku { get; init; } = null!;
    /// <summary>
    /// Nullable, so null is a third state beside true and false, and stays null unless set.
    /// </summary>
    public bool? IsAlcoholicpublic { get; init; } = null!;
    public string TaxGroupMasterId { get; init; } = null!;
    /// <summary>
    /// Not nullable, so it reads false when left unset.
    /// </summary>
    public bool IsActive { get; init; }
    public string ConcreteModelId { get; init; } = null!;
    public ItemMediaSet Media { get; init; } = null!;
    public string PosConnectorConfigurationId { get; init; } = null!;
    public string PosSnapshotGroupId { get; init; } = null!;
}
