/*
 * Turns a POS order into the in-store order request and its payment list. MapNCRCart fills fixed
 * channel, currency and customer fields, then calls createOrderItems. That method gives each unit
 * of each item and combo component its own order line, followed depth-first by its modifier and
 * nested modifier lines, and then adds promotions for item discounts, combos, rewards and order
 * coupons. Order lines and promotions take ids from one counter passed by ref, so ids run
 * orderline-1, orderline-2 and so on across both lists in creation order. Product ids, link group
 * codes and default options are parsed from each element's PosData JSON, and prices in cents are
 * divided by 100.
 */
using Google.Protobuf.Collections;
using Newtonsoft.Json;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pos.NCR.InStore.Core.Models.Mappers
{
    public static class NCROrderMapper
    {
        // Maps a PosOrder to an NCROrder
        public static NCRInStoreOrderRequest MapNCRCart(PosOrder order, string OrderStatus, string openDiscountID, OrderIdentity identity, IEnumerable<OrderDiscount> discounts)
        {
            // Lines and promotions are built in one pass because both draw ids from the same
            // counter; the tuple members are already arrays, so the ToArray calls below copy them.
            var (orderItems, Promotions) = createOrderItems(order, openDiscountID, discounts);

            // A null identity is replaced by an empty one, so the customer fields below read null
            // values instead of throwing.
            OrderIdentity idn = identity ?? new OrderIdentity();
            // FirstName prefers the table tent; without one it joins prefix and token, so prefix
            // "A" and token "42" give "A42". LastName and Name fall back to "Guest" when no name
            // is given.
            return new NCRInStoreOrderRequest
            {
                Channel = "WalkIn",
                Comments = "",
                Currency = "USD",
                customer = new Customer
                {
                    Email = idn.Email,
                    ExternalIds = null,
                    FirstName = string.IsNullOrEmpty(idn.TableTent) ? idn.OrderIdPrefix + idn.OrderToken : idn.TableTent,
                    Id = "",
                    LastName = string.IsNullOrEmpty(idn.Name) ? "Guest" : idn.Name,
                    Name = string.IsNullOrEmpty(idn.Name) ? "Guest" : idn.Name,
                    Phone = idn.Phone,
                    PhoneExtension = ""
                },
                fulfillment = new Fulfillment
                {
                    Type = order.ExternalOrderType
                },
                OrderLines = orderItems.ToArray(),

                Promotions = Promotions.ToArray(),
                Source = "Eldatec",
                Status = OrderStatus
            };
        }

        /// <summary>
        /// Builds the line for a single unit. When the choice matches a default option and has no
        /// nested choices, it returns an Orderline whose LineId is null and consumes no id, and
        /// callers drop any line with an empty LineId. Top-level items pass a null modifier code
        /// and an empty option group.
        /// </summary>
        private static Orderline mapLineItem(
            string ExternalPosId,
            string parentLineId,
            OptionChoiceModifierCode ModifierCodeSelection,
            List<DefaultOption> ItemDefaultOption,
            string OptionGroupId,
            int NestedChoicesCount,
            int FinalPrice,
            string PosData,
            ref int orderItemIndex)
        {
            // Each line stands for one unit; callers loop over quantities and call this once per
            // unit.
            double quantity = 1;
            if (IsDefaultModifierWithinItem(ItemDefaultOption, ExternalPosId, OptionGroupId, ModifierCodeSelection) && NestedChoicesCount == 0)
            {
                return new Orderline();
            }
            // FinalPrice is in cents, so 1250 gives ExtendedAmount 12.5 and UnitPrice 12.5;
            // modifier lines are passed 0 and carry no price. In this method the counter advances
            // only for emitted lines, so suppressed defaults leave no gap in the numbering.
            return new Orderline
            {
                ExtendedAmount = Convert.ToDouble(((FinalPrice * quantity) / 100)),
                LineId = $"orderline-{orderItemIndex++}",
                ParentLineId = parentLineId,
                ProductId = new Productid { Type = "MenuItemId", Value = toProductID(PosData) },
                Quantity = new Quantity { Value = quantity },
                UnitPrice = SetPrice(FinalPrice),
                OverridePrice = false,
                LinkGroupCode = toLinkGroupCode(PosData),
                ModifierCode = getModifierCodeName(ModifierCodeSelection)
            };
        }

        /// <summary>
        /// Flattens the order into order lines and the promotions that refer to them. count numbers
        /// the promotion groups "0", "1" and so on across every kind of promotion. itemLineId
        /// gathers the top-level lines of plain items and combo components, and each reward
        /// promotion later covers all of them.
        /// </summary>
        private static (Orderline[],Promotion[]) createOrderItems(PosOrder order, string openDiscountID, IEnumerable<OrderDiscount> discounts)
        {
            var orderItems = new List<Orderline>();
            var promotions = new List<Promotion>();
            var itemLineId = new List<string>();
            var count = 0;
            var orderItemIndex = 1;

            foreach (var ProductItems in order.Items)
            {
                // Each unit gets its own top-level line and its own copy of the modifiers, so
                // quantity 2 with one non-default modifier yields four lines.
                for (int itemQuntity = 0; itemQuntity < ProductItems.Quantity; itemQuntity++)
                {
                    #region Default checker
                    // Default options from the item's PosData are used to suppress modifier
                    // choices that match one of its default entries.
                    List<DefaultOption> ItemDefaultOption = new List<DefaultOption>();
                    if (ProductItems.PosData != null)
                    {
                        ItemDefaultOption = IsModifierWithinItemDefaultOption(ProductItems.PosData);
                    }
                    #endregion

                    var line_item = mapLineItem(ProductItems.ItemId, null, null, ItemDefaultOption, string.Empty, 0, ProductItems.FinalPrice, ProductItems.PosData, ref orderItemIndex);
                    if (line_item != null)
                    {
                        #region LineItem Notes 
                        if (!string.IsNullOrEmpty(ProductItems.SpecialRequests))
                        {
                            // A special request becomes a single note with an empty line id.
                            line_item.Notes = new NCRNote[] {new NCRNote { lineId = "",
                                type = "Other",
                                typeLabel = "SpecialMessage",
                                value = ProductItems.SpecialRequests
                            }};
                        }
                        #endregion
                        #region LineItems
                        // Only lines that received an id are kept and recorded for later reward
                        // promotions.
                        if (!string.IsNullOrEmpty(line_item.LineId))
                        {
                            orderItems.Add(line_item);
                            itemLineId.Add(line_item.LineId);
                        }
                        #endregion

                        #region Promotions
                        if (ProductItems.Discounts.Any())
                        {
                            // Blank discount ids are skipped. Item discounts are created before
                            // the modifier lines, so they take the next id: one item with one
                            // discount and one modifier gives item orderline-1, promotion
                            // orderline-2 and modifier orderline-3.
                            foreach (var itemdiscount in ProductItems.Discounts.Where(z => !string.IsNullOrWhiteSpace(z.DiscountId)))
                            {
                                Promotion promotion = GetPromotion(0, itemdiscount.DiscountId, "PROMO", "ITEM", count.ToString(), new List<string>() { line_item.LineId }, ref orderItemIndex);
                                promotions.Add(promotion);
                                count++;
                            }
                        }

                        #endregion
                        #region  Option choice line item

                        foreach (var OptionChoice in ProductItems.OptionChoices)
                        {
                            // A choice with zero quantity but a modifier code selection still
                            // emits one line, so the code reaches the order; zero quantity without
                            // a code emits none.
                            var quantity = (OptionChoice.Quantity == 0 && HasModifierCodes(OptionChoice)) ? 1 : OptionChoice.Quantity;
                            for (int i = 0; i < quantity; i++)
                            {
                                #region LineItems
                                // Modifier lines hang under the item line with price 0. They pass
                                // their nested-choice count so that a default choice which has
                                // nested choices is still sent.
                                var line_item1 = mapLineItem(OptionChoice.ItemId, line_item.LineId, OptionChoice.ModifierCodeSelection, ItemDefaultOption, OptionChoice.OptionGroupId, OptionChoice.NestedChoices.Count, 0, OptionChoice.PosData, ref orderItemIndex);
                                if (!string.IsNullOrEmpty(line_item1.LineId))
                                {
                                    orderItems.Add(line_item1);
                                    if (OptionChoice?.NestedChoices != null)
                                    {
                                        // Nested lines are appended right after their parent
                                        // modifier, which keeps each parent ahead of its children
                                        // in the flat list.
                                        var nestedLineItem = getNestedModifier(OptionChoice.NestedChoices, line_item1.LineId, new List<Orderline>(), ItemDefaultOption, ref orderItemIndex);
                                        if (nestedLineItem.Any() && nestedLineItem.Count > 0)
                                        {
                                            orderItems.AddRange(nestedLineItem);
                                        };
                                    }
                                }
                                #endregion
                            }
                        }
                        #endregion
                    }
                }
            }


            // Map the Combo Selection 
            foreach (var ComboSelection in order.ComboSelections)
            {
                // Collects the top-level lines of this combo's components for the combo's own
                // promotion.
                List<string> promoLineItem = new List<string>();
                foreach (var comboItems in ComboSelection.ComoboComponentSelection)
                {
                    // Components without an item selection add no lines.
                    if (comboItems.ItemSelection != null)
                    {
                        ProductChoice ProductChoice = comboItems.ItemSelection;
                        for (int qty = 0; qty < ProductChoice.Quantity; qty++)
                        {
                            #region Default checker
                            // Unlike plain items, PosData is not checked for null here; the helper
                            // returns an empty list for null or empty input.
                            List<DefaultOption> ItemDefaultOption = new List<DefaultOption>();
                            // check for modifiers within item
                            ItemDefaultOption = IsModifierWithinItemDefaultOption(ProductChoice.PosData);
                            #endregion 

                            #region Main Menu Item
                            // Combo component items are priced by their own FinalPrice and get no
                            // item-level discount promotions.
                            Orderline line_item = mapLineItem(ProductChoice.ItemId, null, null, ItemDefaultOption, string.Empty, 0, ProductChoice.FinalPrice, ProductChoice.PosData, ref orderItemIndex);

                            if (line_item != null)
                            {
                                #region Set line items for promotions
                                if (!string.IsNullOrEmpty(ProductChoice.SpecialRequests))
                                {
                                    line_item.Notes = new NCRNote[] {new NCRNote { lineId = "",
                                type = "Other",
                                typeLabel = "SpecialMessage",
                                value = ProductChoice.SpecialRequests
                            }};
                                }

                                if (!string.IsNullOrEmpty(line_item.LineId))
                                {
                                    orderItems.Add(line_item);
                                    promoLineItem.Add(line_item.LineId);
                                    itemLineId.Add(line_item.LineId);
                                }
                                #endregion
                                #region  Menu Item Modifiers
                                foreach (var OptionChoice in ProductChoice.OptionChoices)
                                {
                                    // Same zero-quantity rule as for plain items: a modifier code
                                    // alone still yields one line.
                                    var quantity = (OptionChoice.Quantity == 0 && HasModifierCodes(OptionChoice)) ? 1 : OptionChoice.Quantity;
                                    for (int i = 0; i < quantity; i++)
                                    {
                                        var line_item1 = mapLineItem(OptionChoice.ItemId, line_item.LineId, OptionChoice.ModifierCodeSelection, ItemDefaultOption, OptionChoice.OptionGroupId, OptionChoice.NestedChoices.Count, 0, OptionChoice.PosData, ref orderItemIndex);
                                        if (!string.IsNullOrEmpty(line_item1.LineId))
                                        {
                                            orderItems.Add(line_item1);
                                            if (OptionChoice?.NestedChoices != null)
                                            {
                                                var nestedLineItem = getNestedModifier(OptionChoice.NestedChoices, line_item1.LineId, new List<Orderline>(), ItemDefaultOption, ref orderItemIndex);
                                                if (nestedLineItem.Any() && nestedLineItem.Count > 0)
                                                {
                                                    orderItems.AddRange(nestedLineItem);
                                                };
                                            }
                                        }

                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                    }
                }
                #region Promotions
                // Each combo yields one PROMO promotion, even when none of its components added
                // lines. Its reference is the combo's PosData string, SupportingData is "combo",
                // and its id is taken after all of the component lines.
                Promotion promotion = GetPromotion(0, ComboSelection.PosData, "PROMO", "ITEM", count.ToString(), promoLineItem, ref orderItemIndex, "combo");
                promotions.Add(promotion);
                count++;
                #endregion
            }

            #region  Clubs
             
            // Rewards run after combos, so each COMP promotion covers every top-level line from
            // both items and combo components. Amount is RedeemedAmount in cents, so 500 gives
            // 5.0, and every reward uses openDiscountID as its reference.
            if ((order.Rewards.Any()))
            {
                foreach (var orderReward in order.Rewards)
                {
                    Promotion promotion = GetPromotion(orderReward.RedeemedAmount,openDiscountID, "COMP", "ITEM", count.ToString(), itemLineId, ref orderItemIndex);
                    promotions.Add(promotion);
                    count++;
                }
            }

            #endregion

            #region  Coupons
            // Coupons apply at order level with amount 0 and an empty line-id list.
            if (discounts.Any())
            {
                foreach (var discount in discounts.Where(z => !string.IsNullOrWhiteSpace(z.DiscountId)))
                {
                    Promotion promotion = GetPromotion(0, discount.DiscountId, "PROMO", "ORDER", count.ToString(),new List<string>(), ref orderItemIndex);
                    promotions.Add(promotion);
                    count++;
                }
            }
            #endregion
            return (orderItems.ToArray(), promotions.ToArray());
        }



        // Maps the nested modifier choices
        private static List<Orderline> getNestedModifier(RepeatedField<OptionChoice> nestedChoices, string parentLineId, List<Orderline> orderItems, List<DefaultOption> ItemDefaultOption, ref int orderItemIndex)
        {
            // Recurses depth-first, adding each line and then its descendants to the same
            // orderItems list, which is finally returned. Unlike the top level, a zero Quantity
            // emits nothing here, even when a modifier code is selected.
            foreach (var OptionChoice in nestedChoices)
            {
                for (int i = 0; i < OptionChoice.Quantity; i++)
                {
                    #region LineItems
                    var line_item1 = mapLineItem(OptionChoice.ItemId, parentLineId, OptionChoice.ModifierCodeSelection, ItemDefaultOption, OptionChoice.OptionGroupId, OptionChoice.NestedChoices.Count, 0, OptionChoice.PosData, ref orderItemIndex);
                    if (!string.IsNullOrEmpty(line_item1.LineId))
                    {
                        orderItems.Add(line_item1);
                        if (OptionChoice?.NestedChoices != null)
                        {
                            // The return value is not needed, because the recursive call appends
                            // to the shared list.
                            getNestedModifier(OptionChoice.NestedChoices, line_item1.LineId, orderItems, ItemDefaultOption, ref orderItemIndex);
                        }
                    }
                    #endregion
                }
            }
            return orderItems;
        }

        /// <summary>
        ///  Maps the Order Payments
        /// </summary>
        /// <param name="Payments"></param>
        /// <param name="orderTip"></param>
        /// <param name="ExternalTenderID"></param>
        /// <returns></returns>
        public static NCRPayment[] OrderPayments(IEnumerable<OrderPayment> Payments, OrderTip orderTip, string ExternalTenderID)
        {
            // Payments through the pay-counter and cash integrations are excluded; if none remain,
            // the method returns null rather than an empty array.
            var PaymentNcrResponse = new List<NCRPayment>();
            var payments = Payments.Where(p => p.PaymentIntegrationId != "payment-integration-pay-counter" &&  p.PaymentIntegrationId != "payment-integration-cash").ToList();
            if (payments.Count == 0)
                return null;

            // Order tip in cents; it is null when there is no order tip, and then each payment's
            // own tip is used.
            int? orderTipAmount = orderTip?.Amount;
            foreach (var payment in payments)
            {
                // Amount is PreTipTotal in cents, so 2599 gives 25.99. With an order tip of 300
                // and two payments, the first gets Gratuity 3.0 and the second gets 0, not its own
                // tip, because the tip becomes 0 rather than null.
                var paymentDetail = new NCRPayment()
                {
                    Amount = SetPrice(payment?.PreTipTotal),
                    Gratuity = GetTip(orderTipAmount, payment?.Tip),
                    ReferenceId = payment.TransactionId,
                    Status = "Paid",
                    SubType = string.IsNullOrEmpty(ExternalTenderID) ? "Prepaid" : ExternalTenderID,
                    Token = "",
                    Type = "Other",
                    PayBalance = false,
                    accountNumber = "",
                    expiration = null
                };
                PaymentNcrResponse.Add(paymentDetail);
                // The order-level tip is carried by the first prepaid payment only.
                if (orderTipAmount != null)
                    orderTipAmount = 0;
            }
            return PaymentNcrResponse.ToArray();
        }

        /// <summary>
        /// Parses PosData as NcrPosdata with Newtonsoft and returns null for null or empty input.
        /// mapLineItem calls both this and toLinkGroupCode, so the same string is parsed twice per
        /// line.
        /// </summary>
        public static string toProductID(string PosData)
        {
            if (string.IsNullOrEmpty(PosData))
                return null;
            var productModel = JsonConvert.DeserializeObject<NcrPosdata>(PosData);
            return productModel.ProductId;
        }

        /// <summary>
        /// Returns an empty list when PosData is null or empty. The returned list is null when the
        /// JSON lacks DefaultOptions, and IsDefaultModifierWithinItem tolerates that.
        /// </summary>
        public static List<DefaultOption> IsModifierWithinItemDefaultOption(string PosData)
        {
            if (!string.IsNullOrEmpty(PosData))
            {
                var productModel = JsonConvert.DeserializeObject<NcrPosdata>(PosData);
                return productModel.DefaultOptions;
            }
            return new List<DefaultOption>();
        }

        private static bool IsDefaultModifierWithinItem(List<DefaultOption> ItemDefaultOption, string ItemId, string OptionGroupId, OptionChoiceModifierCode modifierCodeSelection)
        {
            bool isDefault = false;
            // Only the first entry whose sales item id and link group id both match is considered.
            // Any reason other than RECIPE or SELECTION counts as not default.
            var result = ItemDefaultOption != null ? ItemDefaultOption.FirstOrDefault(x => x.SalesItemId == ItemId && x.LinkGroupId == OptionGroupId) : null;
            if (result != null)
            {
                //if default reason is RECIPE, then if there no modifier code selection, default is true
                if (result.DefaultReason == "RECIPE")
                {
                    isDefault = modifierCodeSelection == null;
                }
                //else if default reason is SELECTION, then if there is modifier code selection, default is true
                else if (result.DefaultReason == "SELECTION")
                {
                    isDefault = modifierCodeSelection != null;
                }
            }
            return isDefault;
        }

        private static bool HasModifierCodes(OptionChoice optionChoice)
        {
            return optionChoice.ModifierCodeSelection != null;
        }

        /// <summary>
        /// Returns an empty string rather than null, so every line that gets an id has a non-null
        /// ModifierCode.
        /// </summary>
        private static string getModifierCodeName(OptionChoiceModifierCode modifierCodeSelection)
        {
            if (modifierCodeSelection == null)
            {
                return string.Empty;
            }

            return modifierCodeSelection.ModifierCodeId;
        }

        /// <summary>
        /// Returns null both when PosData is empty and when SourceLinkGroupCode is empty, so an
        /// empty code is never passed on.
        /// </summary>
        private static string toLinkGroupCode(string PosData)
        {
            string linkGroupName = null;
            if (!string.IsNullOrEmpty(PosData))
            {
                var productModel = JsonConvert.DeserializeObject<NcrPosdata>(PosData);
                var source = productModel.SourceLinkGroupCode;
                if (!string.IsNullOrEmpty(source))
                {
                    linkGroupName = source;
                }
            }
            return linkGroupName;
        }

        /// <summary>
        /// Converts cents to currency units through decimal, so 1999 becomes exactly 19.99 before
        /// the conversion to double; null gives 0. Parsing an int's string form always succeeds.
        /// </summary>
        private static double SetPrice(int? Price) => Price != null ? (decimal.TryParse(Price.Value.ToString(), out decimal sdk) ? (double)(sdk / 100) : 0) : 0;

        /// <summary>
        /// The first argument wins whenever it is non-null, including 0. Only a null order tip lets
        /// the payment's own tip through: (null, 150) gives 1.5, while (0, 150) gives 0.
        /// </summary>
        private static double GetTip(int? TipAmount, int? tip)
        {
            if (TipAmount == null)
            {
                if (tip == null)
                {
                    return 0;
                }
                return (double)tip / 100;
            }
            return (double)TipAmount / 100;
        }

        /// <summary>
        /// Takes the next line id from the shared counter and covers the given line ids in a single
        /// group whose id is the caller's running count. Amount is in cents.
        /// </summary>
        private static Promotion GetPromotion(int Amount, string ReferenceId, string Type, string Level, string OrderlinegroupLineId, List<string> ItemLineId, ref int orderItemIndex, string SupportingData = "")
        {

            return new Promotion
            {
                Amount = SetPrice(Amount),
                LineId = $"orderline-{orderItemIndex++}",
                NumGuests = 0,
                ReferenceId = ReferenceId,
                OrderLineGroups = new List<Promotion.Orderlinegroup>
                {
                    new Promotion.Orderlinegroup
                    {
                        // This group id is the promotion's sequence number, not an orderline id.
                        LineId = OrderlinegroupLineId,
                        Name = "",
                        OrderLineIds = ItemLineId.ToArray()
                    }
                }.ToArray(),
                SupportingData = SupportingData,
                Adjustment = new Promotion.Adjustments
                {
                    Type = Type,
                    Level = Level
                }
            };
        }


    }

}
