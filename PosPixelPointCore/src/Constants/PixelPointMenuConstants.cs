/*
 * Names of eight list requests, one per kind of menu or store data, each beginning with Req_List.
 * Static readonly fields are read at run time, so a changed value does not need dependent code to
 * be rebuilt.
 */
namespace Pos.PixelPoint.Core.Constants;

public class PixelPointMenuConstants
{
    public static readonly string CategoryFile = "Req_ListRepCat";
    public static readonly string ItemFile = "Req_ListProduct";
    public static readonly string ModifierGroupFile = "Req_ListProdAnswers";
    public static readonly string ComboFile = "Req_ListProdCombos";
    public static readonly string SaleTypeFile = "Req_ListSaleType";
    public static readonly string PaymentMethodFile = "Req_ListPayMeth";
    public static readonly string CoupenFile = "Req_ListCoupon";
    public static readonly string Item86File = "Req_ListProdCounts";
}
