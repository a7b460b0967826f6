namespace POS.VallaRen.Models.Menu;

/// <summary>
/// Common base of the PosData records kept on menu items and modifiers.
/// </summary>
public abstract record SyreBexMenuOrModifierPosData;
