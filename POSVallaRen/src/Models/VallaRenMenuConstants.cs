/*
 * Fixed values shared by the menu and order code: the menu file name, the create-your-own product
 * id, cheese topping names, and the coverage modifier group with its three options.
 */
namespace POS.VallaRen.Models;

public static class VallaRenMenuConstants
{
    /// <summary>
    /// Upload name under menu/ for the downloaded menu; the remote source path ends in uppercase
    /// .Z.
    /// </summary>
    public static readonly string MenuFile = "mmsmenu.mnu.z";
    public static readonly string CreateYourOwnProductId = "PROD010001";
    public static readonly HashSet<string> CheeseList = new HashSet<string>() { "XtrCheese", "No Chees", "eZon Chs" };
    public static readonly string CoverageModifierGroupId = "coverage";
    public static readonly CoverageOption LeftCoverageOption = new("left", "Left");
    public static readonly CoverageOption FullCoverageOption = new("full", "Full");
    public static readonly CoverageOption RightCoverageOption = new("right", "Right");
    /// <summary>
    /// The order is left, full, right; these are the same instances whose ids IsHalfOption
    /// compares.
    /// </summary>
    public static readonly CoverageOption[] CoverageOptions = [LeftCoverageOption, FullCoverageOption, RightCoverageOption];
}
