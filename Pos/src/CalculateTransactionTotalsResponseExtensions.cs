/*
 * Adds discount totals to the Simphony totals response, as integer hundredths via ToInt.
 */
using System.Linq;
using SimphonyPosApiWeb;

public static class CalculateTransactionTotalsResponseExtensions
{
    public static int TotalDiscountAsInt(this CalculateTransactionTotalsResponse posResponse)
    {
        // Missing items or missing discounts add nothing, and a null item list gives 0.
        return posResponse.ppMenuItems?.Sum(x => x.MenuItem?.ItemDiscount?.DiscAmountOrPercent?.ToInt()) ?? 0;
    }

    public static int TotalOrderDiscountAsInt(this CalculateTransactionTotalsResponse posResponse)
    {
        return posResponse.pSubtotalDiscount?.DiscAmountOrPercent?.ToInt() ?? 0;
    }
}
