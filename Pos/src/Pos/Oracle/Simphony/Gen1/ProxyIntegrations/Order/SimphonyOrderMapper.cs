/*
 * Converts platform order data (protobuf product lines, discounts, rewards, payments and tips)
 * into Simphony POS API request objects. Each product line becomes one menu item per unit, with
 * its modifiers flattened into a condiment list and its item discounts spread over those units.
 * Order-level discounts or rewards collapse into a single discount, while payments and tips become
 * tender and service-charge entries. Money arrives as integer cents and leaves as two-decimal
 * strings, and ids go through int.Parse, so a non-numeric id throws FormatException. The
 * configuration's DefaultMenuLevel fills the menu, sub and privilege level of every item and
 * condiment.
 */
using System.Collections.Generic;
using System.Linq;
using Google.Protobuf.Collections;
using SimphonyPosApiWeb;
using Pos.Sdk.Exceptions;
using Pos.Sdk.Protos;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Pos.Oracle.Simphony.Gen1.ProxyIntegrations.Order;

public class SimphonyOrderMapper
{
    private readonly SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration;

    public SimphonyOrderMapper(SimphonyIntegrationConfiguration SimphonyIntegrationConfiguration)
    {
        this.SimphonyIntegrationConfiguration = SimphonyIntegrationConfiguration;
    }

    public SimphonyPosApi_MenuItem[] MapMenuItems(RepeatedField<ProductChoice> menuItems)
    {
        // Every unit of a line's quantity becomes a separate menu item.
        return menuItems.SelectMany(MapMenuItem).ToArray();
    }

    private IEnumerable<SimphonyPosApi_MenuItem> MapMenuItem(ProductChoice menuItem)
    {
        // A Quantity of 0 produces no units, so the line vanishes from the order, and a negative
        // Quantity makes Enumerable.Range throw. ToList fixes the unit objects, so
        // ApplyItemDiscounts changes the same instances that are returned; a re-enumerated query
        // would build new, undiscounted ones.
        var units = Enumerable.Range(0, menuItem.Quantity)
            .Select(_ => new SimphonyPosApi_MenuItem
            {
                MenuItem = new SimphonyPosApi_MenuItemDefinition
                {
                    MiObjectNum = itemId(menuItem.ItemId),
                    MiMenuLevel = SimphonyIntegrationConfiguration.DefaultMenuLevel,
                    MiSubLevel = SimphonyIntegrationConfiguration.DefaultMenuLevel,
                    MiPriveLevel = SimphonyIntegrationConfiguration.DefaultMenuLevel,
                    MiReference = menuItem.SpecialRequests ?? string.Empty,
                },
                Condiments = flatten_modifiers(menuItem.OptionChoices),
            })
            .ToList();

        ApplyItemDiscounts(units, menuItem);

        return units;
    }

    // Distributes item discounts over the quantity units, giving each unit at most
    // FinalPrice / quantity of a discount until the discount amount is used up.
    private void ApplyItemDiscounts(List<SimphonyPosApi_MenuItem> units, ProductChoice menuItem)
    {
        // With zero units there is nothing to attach a discount to, so any discounts on such a
        // line are dropped without an error.
        if (menuItem.Discounts == null || menuItem.Discounts.Count == 0 || units.Count == 0)
        {
            return;
        }

        // Integer division: FinalPrice 1000 over 3 units gives share 333, so the units can absorb
        // at most 999 and a 1000 discount throws below.
        var share = menuItem.FinalPrice / units.Count;
        // One queue serves every discount, so each unit gets at most one ItemDiscount and a later
        // discount starts at the next unused unit instead of overwriting earlier ones.
        var pending = new Queue<SimphonyPosApi_MenuItem>(units);

        foreach (var discount in menuItem.Discounts)
        {
            var objectNumber = ResolveObjectNumber(discount.DiscountId, discount.PosData);
            var remaining = ResolveAmount(discount);

            // Example: FinalPrice 900, 3 units, share 300, one discount of 450; unit 1 gets 3.00,
            // unit 2 gets 1.50, remaining reaches 0 and unit 3 stays undiscounted.
            while (remaining > 0 && pending.Count > 0)
            {
                var portion = System.Math.Min(remaining, share);

                pending.Dequeue().MenuItem.ItemDiscount = new SimphonyPosApi_Discount
                {
                    DiscObjectNum = objectNumber,
                    DiscAmountOrPercent = ToSimphonyPrice(portion),
                };

                remaining -= portion;
            }

            // Reached when the units run out before the discount is used up, including when an
            // earlier discount has already taken every unit.
            if (remaining > 0)
            {
                throw new SdkException(
                    $"Item discount {discount.DiscountId} ({ResolveAmount(discount)}) exceeds the line total {menuItem.FinalPrice} for item {menuItem.ItemId}.");
            }
        }
    }

    /// <summary>
    /// Output lists all direct choices first, each repeated Quantity times, then each choice's
    /// nested choices in turn, recursively. For A (quantity 2, child B) and C the result is A, A,
    /// C, B, and a child's count is its own Quantity, not multiplied by its parent's.
    /// </summary>
    private SimphonyPosApi_MenuItemDefinition[] flatten_modifiers(IEnumerable<OptionChoice> optionChoices)
    {
        // Enumerable.Repeat yields the single object built by MapModifier, so the repeated
        // condiment entries share one instance.
        var nested = optionChoices.SelectMany(c =>
            Enumerable.Repeat(MapModifier(c), c.Quantity));

        var descendants = optionChoices.SelectMany(c => flatten_modifiers(c.NestedChoices));

        return Enumerable.Concat(nested, descendants).ToArray();
    }

    /// <summary>
    /// TrimStart with a character array strips any leading run of 'm', 'n', 'i' and '-' in any
    /// order, not the exact prefix: "mni-42" gives 42, and anything left that is not an integer
    /// throws FormatException.
    /// </summary>
    private int itemId(string itemId)
    {
        return int.Parse(itemId.TrimStart("mni-".ToCharArray()));
    }

    private SimphonyPosApi_MenuItemDefinition MapModifier(OptionChoice optionChoice)
    {
        return new SimphonyPosApi_MenuItemDefinition
        {
            MiObjectNum = itemId(optionChoice.ItemId),
            MiMenuLevel = SimphonyIntegrationConfiguration.DefaultMenuLevel,
            MiSubLevel = SimphonyIntegrationConfiguration.DefaultMenuLevel,
            MiPriveLevel = SimphonyIntegrationConfiguration.DefaultMenuLevel,
        };
    }

    /// <summary>
    /// Takes the object number straight from DiscountId, ignoring PosData and DiscountAmount. Flat
    /// 1250 becomes "12.50"; N2 follows the current culture, so separators vary and 1000.00 or more
    /// gains a group separator.
    /// </summary>
    public SimphonyPosApi_Discount MapItemDiscount(OrderDiscount discount)
    {
        var discId = discount.DiscountId;
        var amount = discount.Flat / 100.0;

        return new SimphonyPosApi_Discount
        {
            DiscObjectNum = int.Parse(discId),
            DiscAmountOrPercent = amount.ToString("N2"),
        };
    }

    public SimphonyPosApi_Discount MapOrderDiscounts(
        IEnumerable<OrderDiscount> discounts,
        IEnumerable<OrderReward> orderRewards
    )
    {
        if (discounts != null && discounts.Any((d) => d.Level == OrderDiscount.Types.RewardLevel.Order))
        {
            // Only order-level discounts count here; item discounts travel with their items.
            var disc = discounts.Where((d) => d.Level == OrderDiscount.Types.RewardLevel.Order);
            // The object number comes from the first order-level discount only, while the amount
            // below sums all of them.
            var validDiscount = disc.FirstOrDefault();
            // Each amount goes through ResolveAmount and then from cents to currency: 500 and 250
            // give 7.5, and plain ToString() does not pad to two decimals.
            var totalAmount = disc.Sum((d) => ResolveAmount(d) / 100.0);

            return new SimphonyPosApi_Discount
            {
                DiscObjectNum = ResolveObjectNumber(validDiscount.DiscountId, validDiscount.PosData),
                DiscAmountOrPercent = totalAmount.ToString(),
            };
        }
        else if (orderRewards != null && orderRewards.Count() > 0)
        {
            // Rewards are used only when no order-level discount exists; the first reward's id
            // names the discount and the RedeemedAmount of every reward is summed.
            var rewardId = orderRewards.FirstOrDefault().RewardId;
            var totalAmount = orderRewards.Sum((d) => d.RedeemedAmount / 100.0);

            return new SimphonyPosApi_Discount
            {
                DiscObjectNum = int.Parse(rewardId),
                DiscAmountOrPercent = totalAmount.ToString(),
            };
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Decimal division keeps cents exact: 1999 gives "19.99", formatted with the current culture's
    /// separators.
    /// </summary>
    private string ToSimphonyPrice(int number)
    {
        return (System.Convert.ToDecimal(number) / 100).ToString("N2");
    }

    /// <summary>
    /// Prefers an integer objectNumber from PosData JSON; blank PosData, text that is not a JSON
    /// object, a missing key or a non-integer value all fall back to parsing discountId, which
    /// throws if that is not numeric.
    /// </summary>
    private static int ResolveObjectNumber(string discountId, string posData)
    {
        if (!string.IsNullOrWhiteSpace(posData))
        {
            try
            {
                var posDataObj = JObject.Parse(posData);
                var objectNumberToken = posDataObj["objectNumber"];
                if (objectNumberToken != null &&
                    int.TryParse(objectNumberToken.ToString(), out int objectNumber))
                {
                    return objectNumber;
                }
            }
            catch (JsonReaderException)
            {
                // PosData is not JSON (e.g. a flat numeric id); fall through to the discount id.
            }
        }

        return int.Parse(discountId);
    }

    /// <summary>
    /// A positive DiscountAmount wins and is rounded by Math.Round's default banker's rounding
    /// (12.5 gives 12); otherwise only a Flat value counts, so a Percent discount with no
    /// DiscountAmount resolves to 0 and distributes nothing.
    /// </summary>
    private static int ResolveAmount(OrderDiscount discount)
    {
        if (discount.DiscountAmount > 0)
        {
            return (int)System.Math.Round(discount.DiscountAmount);
        }

        return discount.ValueCase == OrderDiscount.ValueOneofCase.Flat ? discount.Flat : 0;
    }

    /// <summary>
    /// A null payment yields a zero-amount entry on the default tender with a fresh Guid as its
    /// authorization code, so defaultPaymentTender must then be numeric.
    /// </summary>
    public SimphonyPosApi_TmedDetailItemEx MapPayments(OrderPayment payment, string defaultPaymentTender)
    {
        if (payment == null)
        {
            return new SimphonyPosApi_TmedDetailItemEx
            {
                TmedObjectNum = int.Parse(defaultPaymentTender),
                TmedPartialPayment = ToSimphonyPrice(0),
                TmedEPayment = new SimphonyPosApi_EPayment
                {
                    AccountDataSource = EAccountDataSource.SOURCE_UNDEFINED,
                    AuthorizationCode = System.Guid.NewGuid().ToString(),
                    BaseAmount = ToSimphonyPrice(0),
                },
            };
        }

        if (string.IsNullOrEmpty(payment.Tender))
            throw new System.Exception("Payment Tender not configured.");
        // The tip is folded into the payment: PreTipTotal 2000 and Tip 300 send "23.00" as both
        // the partial payment and the base amount.
        var amount = payment.PreTipTotal + payment.Tip;
        var tmed = new SimphonyPosApi_TmedDetailItemEx
        {
            TmedObjectNum = int.Parse(payment.Tender),
            TmedPartialPayment = ToSimphonyPrice(amount),
            TmedEPayment = new SimphonyPosApi_EPayment
            {
                AccountDataSource = EAccountDataSource.SOURCE_UNDEFINED,
                AuthorizationCode = payment.TransactionId,
                BaseAmount = ToSimphonyPrice(amount),
            },
        };
        return tmed;
    }

    /// <summary>
    /// A null or zero tip yields no service charge; otherwise tipTender must be set and numeric,
    /// and a tip of 150 becomes "1.50".
    /// </summary>
    public SimphonyPosApi_SvcCharge MapTip(int? tipAmount, string tipTender)
    {
        if (tipAmount == null || tipAmount == 0)
        {
            return null;
        }

        if (string.IsNullOrEmpty(tipTender))
            throw new System.Exception("Tip Tender not configured.");
        var posSvc = new SimphonyPosApi_SvcCharge
        {
            SvcChgAmountOrPercent = ToSimphonyPrice((int)tipAmount),
            SvcChgObjectNum = int.Parse(tipTender),
            SvcChgReference = "",
        };
        return posSvc;
    }

    /// <summary>
    /// Sums item-level and order-level discounts using Flat or Percent directly, not DiscountAmount
    /// as ResolveAmount does. Percent is multiplied straight into the price, so its scale decides
    /// the result, and fractions accumulate until the int cast truncates once at the end (12.7 +
    /// 3.6 = 16.3 gives 16).
    /// </summary>
    public int CalculateDiscounts(PosOrder order, IEnumerable<OrderDiscount> orderDiscounts)
    {
        var discountedItems = order.Items.Where(i => i.Discounts != null);

        var totalDiscounts = 0.0;
        foreach (var item in discountedItems)
        {
            foreach (var discount in item.Discounts)
            {
                totalDiscounts += GetItemDiscountValue(item, discount);
            }
        }

        if (orderDiscounts != null)
        {
            totalDiscounts += orderDiscounts.Sum(dis => GetOrderDiscountValue(order, dis));
        }

        return (int)totalDiscounts;
    }

    private double GetItemDiscountValue(ProductChoice item, OrderDiscount discount)
    {
        return discount.ValueCase switch
        {
            OrderDiscount.ValueOneofCase.Flat => discount.Flat,
            OrderDiscount.ValueOneofCase.Percent => discount.Percent * item.FinalPrice,
            _ => 0,
        };
    }

    /// <summary>
    /// A Percent order discount applies to the sum of every item's FinalPrice.
    /// </summary>
    private double GetOrderDiscountValue(PosOrder order, OrderDiscount discount)
    {
        return discount.ValueCase switch
        {
            OrderDiscount.ValueOneofCase.Flat => discount.Flat,
            OrderDiscount.ValueOneofCase.Percent => discount.Percent * order.Items.Sum(i => i.FinalPrice),
            _ => 0,
        };
    }
}
