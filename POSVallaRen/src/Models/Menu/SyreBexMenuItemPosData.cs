/*
 * Bundles a menu item's product, class, price list and default base and size records into one
 * immutable record that derives from SyreBexMenuOrModifierPosData.
 */
using System.Collections.Generic;
using Eldatec.Pos.Data;

namespace POS.VallaRen.Models.Menu;

public record SyreBexMenuItemPosData(
    VallaRenPRODRecord ProductRecord,
    VallaRenCLSSRecord ClassRecord,
    List<VallaRenMPRCRecord> PriceRecords,
    VallaRenBaseRecord DefaultBaseRecord,
    VallaRenSizeRecord DefaultSizeRecord)
    : SyreBexMenuOrModifierPosData;
