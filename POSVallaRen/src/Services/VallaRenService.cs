/*
 * Declares two data carriers: a positional record grouping eleven typed record lists, and a record
 * collecting modifier group id strings by base, size and topping.
 */
using POS.VallaRen.Models;

namespace POS.VallaRen.Services;

/// <summary>
/// Record equality compares these list references, not their contents.
/// </summary>
internal record SusRecords(
    List<VallaRenBaseRecord> BaseRecord,
    List<VallaRenToppRecord> ToppRecord,
    List<VallaRenPgrpRecord> PgrpRecord,
    List<VallaRenSizeRecord> SizeRecord,
    List<VallaRenCLSSRecord> CLSSR,
    List<VallaRenPRODRecord> PROD,
    List<VallaRenRULERecord> RULE,
    List<VallaRenMPRCRecord> MPRC,
    List<VallaRenCmboRecord> CmboRecord,
    List<VallaRenMealRecord> MealRecord,
    List<VallaRenCNSTRecord> CNSTRecord);

/// <summary>
/// Each list starts empty, so ids can be added without null checks.
/// </summary>
internal record ItemBaseSizeToppingModifierGroupMapping
{
    public List<string> BaseModifierGroupIds { get; set; } = [];
    public List<string> SizeModifierGroupIds { get; set; } = [];
    public List<string> ToppingModifierGroupIds { get; set; } = [];
}
