/*
 * Plain data holders for parsed menu records, one class per record kind, plus a few derived
 * read-only properties that pull codes out of RecordId or test exact field text. The PROD, BASE,
 * TOPP and SIZE codes are got by cutting the last three characters off RecordId and then deleting
 * the kind's tag, so RecordId must be non-null and at least three characters long when they are
 * read. Properties marked JsonIgnore are skipped by System.Text.Json. The unmarked derived ones
 * (RuleID and IsStandardPrice on the RULE record, ShouldHide on the topping record) are written
 * out, so serializing a record also evaluates them.
 */
namespace POS.VallaRen.Models;

public class VallaRenMenuResponse { }

public class VallaRenHeaderRecord
{
    public string? RecordId { get; set; }
    public string? DownloadId { get; set; }
    public string? FileVersion { get; set; }
    public int CheckinNumber { get; set; }
    public string? OtherValue { get; set; }
    public string? EffectiveDate {  get; set; }
}

public class VallaRenAPOPRecord
{
    public string? Action { get; set; }
    public string? Notused { get; set; }
    public string? RecordId { get; set; }
    public string? RuleType { get; set; }
    public string? RuleAction { get; set; }
    public int MatchClassId { get; set; }
    public int MatchValue { get; set; }
    public string? ToppCategory { get; set; }
    public int ToppValue { get; set; }
    public string? Description { get; set; }
}

/// <summary>
/// RuleID deletes every occurrence of RULE from RecordId, not only a leading one, so RULE42 gives
/// 42. RecordId must be non-null whenever RuleID is read, including during serialization, because
/// Replace is called on it directly.
/// </summary>
public class VallaRenRULERecord
{
    public string? Action { get; set; }
    public string? Notused { get; set; }
    public string? RecordId { get; set; }
    public string? Notused1 { get; set; }
    public string? Notused2 { get; set; }
    public string? Notused3 { get; set; }
    public string? Description { get; set; }
    public string? Type { get; set; }
    public string? LongDescription { get; set; }
    public double? Price { get; set; }
    public string? DisplayInOE { get; set; }

    // Extra Property to get better readability
    public string RuleID => RecordId.Replace("RULE", "");
    /// <summary>
    /// True only when Type is exactly S, compared case-sensitively. Type must be non-null, because
    /// Equals is called on it.
    /// </summary>
    public bool IsStandardPrice => Type.Equals("S");
}

public class VallaRenCLSSRecord
{
    public string? Action { get; set; }
    public string? Notused { get; set; }
    public string? RecordId { get; set; }
    public string? Notused1 { get; set; }
    public string? ClassId { get; set; }
    public string? Notused2 { get; set; }
    public string? Description { get; set; }
    public int PCAClass { get; set; }
    public string? KitchenPrtFlag { get; set; }
    public string? DiscountSwitch { get; set; }
    public string? PricingOpts { get; set; }
    public string? Exemptable { get; set; }
    public string? WholeHalfFlag { get; set; }
    public string? LongDescription { get; set; }
    public string? DisplayDesc { get; set; }
}

public class VallaRenPRODRecord
{
    public string? Action { get; set; }
    public string? Notused { get; set; }
    public string? RecordId { get; set; }
    public string? ClassId { get; set; }
    public string? Notused1 { get; set; }
    public string? Notused2 { get; set; }
    public string? Description { get; set; }
    public int DisplaySequence { get; set; }
    public int Type { get; set; }
    public int MaxTopps { get; set; }
    public int FreeTopps { get; set; }
    public string? SvcGuaranteeFlag { get; set; }
    public string? KitchenPrinterFlag { get; set; }
    public string? FeatureRefNum { get; set; }
    public string? LongDescription { get; set; }
    public string? DisplayDesc { get; set; }
    public string? ProdID { get; set; }
    /// <summary>
    /// True only when ClassId is exactly the string 010, so a value without the leading zero, or
    /// with padding, does not match.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsPizza => ClassId == "010";
    /// <summary>
    /// Cuts the last three characters of RecordId, then deletes every PROD. For example, PROD12XYZ
    /// gives PROD12 and then 12. A RecordId shorter than three characters makes Remove throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public string ProductCode => RecordId.Remove(RecordId.Length - 3).Replace("PROD", "");
}

public class VallaRenMPRCRecord
{
    public string? Action { get; set; }
    public string? Notused { get; set; }
    public string? RecordId { get; set; }
    public string? Notused1 { get; set; }
    public string? Notused2 { get; set; }
    public string? Notused3 { get; set; }
    public string? Notused4 { get; set; }
    public string? ClassId { get; set; }
    /// <summary>
    /// This is the BaseCode Not BaseRecordId
    /// </summary>
    public string? BaseId { get; set; }
    public string? ProdId { get; set; }
    /// <summary>
    /// This is the SizeCode Not SizeRecordId
    /// </summary>
    public string? SizeId { get; set; }
    /// <summary>
    /// This is the ToppingCode Not ToppingRecordId
    /// </summary>
    public string? ToppId { get; set; }
    public string? SpecNumber { get; set; }
    public string? RuleCodeId { get; set; }
    public string? CnptCodeId { get; set; }
    public string? BustCodeId { get; set; }
    public string? DowtCodeId { get; set; }
    public string? TodtCodeId { get; set; }
    public string? HoltCodeId { get; set; }
    public double Price { get; set; }
    public string? TrackPromoFlg { get; set; }
    public string? FinishdedProdNum { get; set; }

    /// <summary>
    /// A plain settable flag, unlike the RULE record's IsStandardPrice, which is derived from Type;
    /// nothing in this class sets it.
    /// </summary>
    public bool IsStandardPrice { get; set; }
    public string? RuleSequenceID { get; set; }

    /// <summary>
    /// Converts the price to whole cents, e.g. 4.5 gives 450. The value is rounded to the nearest
    /// cent, so a double slightly below the exact cent value still gives that cent.
    /// </summary>
    internal int GetMenuPrice()
    {
        // Exact half-cent products round away from zero, so 12.5 gives 13 and -12.5 gives -13,
        // where the default to-even rounding would give 12.
        return (int)System.Math.Round(Price * 100, System.MidpointRounding.AwayFromZero);
    }
}

public class VallaRenBaseRecord
{
    public string? Action { get; set; }
    public string? RecordId { get; set; }
    public string? ClassId { get; set; }
    public int DisplaySequence { get; set; }
    public string? Description { get; set; }
    public string? LongDescription { get; set; }
    public string? DisplayInOE { get; set; }
    public string? DisplayDesc { get; set; }
    public string? SplitMDPartB { get; set; }
    /// <summary>
    /// Same code rule with tag BASE: the last three characters are cut, then every BASE is deleted.
    /// For example, BASE7ABC gives BASE7 and then 7.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public string RecordIdCode => RecordId.Remove(RecordId.Length - 3).Replace("BASE", "");
}

public class VallaRenToppRecord
{
    public string? Action { get; set; }
    public string? RecordId { get; set; }
    public string? ClassId { get; set; }
    public int DisplaySequence { get; set; }
    public string? Description { get; set; }
    public string? ToppingGroup { get; set; }
    public int? MakeSequence { get; set; }
    public string? Type { get; set; }
    public string? ExclusionLink { get; set; }
    public string? LongDescription { get; set; }
    public string? Category { get; set; }
    public string? OpsProcess { get; set; }
    public string? IsModifierFlag { get; set; }
    public string? DisplayInOE { get; set; }
    public string? DisplayDesc { get; set; }
    public string? PricingSeq { get; set; }
    /// <summary>
    /// True only when DisplayInOE is exactly N; null, empty or any other value leaves the topping
    /// shown. Unlike the members below, it has no JsonIgnore, so it is serialized.
    /// </summary>
    public bool ShouldHide => DisplayInOE == "N";
    /// <summary>
    /// Same code rule with tag TOPP. For example, TOPP05XYZ gives 05, and the leading zero stays
    /// because the result is a string.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public string RecordIdCode => RecordId.Remove(RecordId.Length - 3).Replace("TOPP", "");
    /// <summary>
    /// These three tests compare the whole Description exactly and case-sensitively, so extra
    /// spaces or a different case do not match.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsLightSauce => Description == "EZon sce";
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsExtraSauce => Description == "Xtra Sce";
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsExtraBuffSauce => Description == "Xtr BufSce";
    /// <summary>
    /// True when any one of the three exact sauce matches holds.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsExtraOrLightSauce => IsLightSauce
                                    || IsExtraBuffSauce
                                    || IsExtraSauce;
    /// <summary>
    /// Looks Description up in CutOptionList; a null Description gives false rather than throwing.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public bool IsCutOption => CutOptionList.Contains(Description);
    /// <summary>
    /// Shared by all instances and built with the default string comparer, so lookups are ordinal
    /// and case-sensitive.
    /// </summary>
    static HashSet<string> CutOptionList = ["Dont Cut", "SquarCut", "6 Cut", "WellDone"];

}

public class VallaRenSizeRecord
{
    public string? Action { get; set; }
    public string? RecordId { get; set; }
    public string? ClassId { get; set; }
    public int DisplaySequence { get; set; }
    public string? Description { get; set; }
    public string? LongDescription { get; set; }
    public string? DisplayInOE { get; set; }
    public string? DisplayDesc { get; set; }
    public string? SplitMDPartA { get; set; }
    /// <summary>
    /// Same code rule with tag SIZE: the last three characters are cut, then every SIZE is deleted.
    /// </summary>
    [System.Text.Json.Serialization.JsonIgnore]
    public string RecordIdCode => RecordId.Remove(RecordId.Length - 3).Replace("SIZE", "");
}

public class VallaRenModifierRecord
{
    public string? ModifierGroupId { get; set; }
    public string? ModifierId { get; set; }
    public bool IsDefault { get; set; }
}

public class VallaRenPgrpRecord
{
    public string? Action { get; set; }
    public string? RecordId { get; set; }
    public string? ClassId { get; set; }
    public string? ProdId { get; set; }
    public string? BaseId { get; set; }
    public string? GroupId { get; set; }
    public string? ProductValue { get; set; }
}

/// <summary>
/// A positional record, so two instances are equal when all three strings are equal. Its names
/// match the three fields of the digital signature element.
/// </summary>
public record SyreBexOrderId(string Checksum,string Time,string Date);

/// <summary>
/// Mapping class for storing combination of Base , Size => Menu Item.
/// </summary>
public class VallaRenPriceMapping
{
    public string RecordId { get; set; }
    /// <summary>
    /// Nullable, so a mapping can exist without a price.
    /// </summary>
    public int? Price { get; set; }
    public bool IsDefault { get; set; }

    public VallaRenBaseRecord BaseRecord { get; set; }
    public VallaRenSizeRecord SizeRecord { get; set; }
}

public class VallaRenCmboRecord
{
    public string? Action { get; set; }
    public string? RecordId { get; set; }
    public string? ClassCode { get; set; }
    public string? ProdId { get; set; }
    public string? ToppCode { get; set; }
}

public class VallaRenMealRecord
{
    public string? Action { get; set; }
    public string? RecordId { get; set; }
    public string? Description { get; set; }
    /// <summary>
    /// Nullable counts let an absent value stay distinct from zero; the same holds for the topping
    /// counts below.
    /// </summary>
    public int? MaxQty { get; set; }
    public string? ClassCode { get; set; }
    public string? BaseCode { get; set; }
    public string? ProdCode { get; set; }
    public string? SizeCode { get; set; }
    public string? ToppCode { get; set; }
    public string? CnptCode { get; set; }
    public string? BustCode { get; set; }
    public string? AllowHalfHalf { get; set; }
    public int? NumFreeTopps { get; set; }
    public int? MaxNumTopps { get; set; }
    public string? RuleID { get; set; }
}

public class VallaRenCNSTRecord
{
    public string? Action { get; set; }
    public string? RecordId { get; set; }
    public string? LookupKey { get; set; }
    public string? Value { get; set; }
    public string? Description { get; set; }
    public string? RefTable { get; set; }
}
