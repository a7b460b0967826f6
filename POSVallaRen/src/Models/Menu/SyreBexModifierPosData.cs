/*
 * Carries the record behind a modifier, which is a topping, base or size, plus an optional list of
 * modifier records. Only the topping is a required constructor argument, and even it may be null.
 */
using System.Collections.Generic;
using Eldatec.Pos.Data;

namespace POS.VallaRen.Models.Menu;

public record SyreBexModifierPosData(
    VallaRenToppRecord? ToppingRecord,
    VallaRenBaseRecord? BaseRecord = null,
    VallaRenSizeRecord? SizeRecord = null,
    List<VallaRenModifierRecord> ModifierRecord = null)
    : SyreBexMenuOrModifierPosData
{
    /// <summary>
    /// Checks topping, then base, then size, and returns the description of the first one that is
    /// not null; the result is null when all three are null.
    /// </summary>
    public string? GetValueToDeriveMnemonicCodeFrom() => ToppingRecord != null ? ToppingRecord.Description : BaseRecord != null ? BaseRecord.Description : SizeRecord?.Description;
}
