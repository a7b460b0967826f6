/*
 * Wraps a single rule record as the POS data for a combo.
 */
using Eldatec.Pos.Data;

namespace POS.VallaRen.Models.Menu;

public record SyreBexComboPosData(VallaRenRULERecord RuleRecord);
