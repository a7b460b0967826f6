/*
 * Turns a POS order into an NCROrderRequest and prepaid payments into NCRPayment records.
 * MapNCRCart calls createOrderItems, which walks standalone items, then combo selections, then
 * rewards, then whole-order discounts. Each step adds parent and child Orderline entries, linked
 * by GUID LineIds, and adds Promotion entries numbered by one shared counter. Menu lookups go
 * through PosReadOnlyMenu, and each item's PosData JSON is read as NcrPosdata for the product id,
 * default options and link group codes. OrderPayments is separate: it filters and converts
 * payments and gives the order-level tip to the first payment.
 */
using Google.Protobuf.Collections;
using Newtonsoft.Json;
using Pos.Common.Services;
using Pos.Sdk.PosIntegration;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Pos.NCR.Models.Mappers
{
    public static class NCROrderMapper
    {
        /// <summary>
        /// Maps all items and promotions first, then may add a phone line, then builds the request.
        /// Customer fields come from the identity, with fallbacks when CustomerIdentityMapper
        /// returns null. Fixed source, owner and currency values are written as shown. OrderStatus
        /// is copied unchanged into Status.
        /// </summary>
        public static NCROrderRequest MapNCRCart(PosOrder order, PosReadOnlyMenu menuIndex, string OrderStatus, string openDiscountID, OrderIdentity identity, IEnumerable<OrderDiscount> discounts, NCRIntegrationConfiguration NCRConfig)
        {
            (Orderline[] orderlines, Promotion[] promotions) = createOrderItems(order, menuIndex, openDiscountID, discounts);
            // set phone number for QSRKDS ( Tender Phone number) as per if the configuration is enabled
            // check if there is already the orderline where productId is same as ItemWithPhoneNumber then set the description to customer phone number else create a new orderline and set the description to customer phone number
            var Orderlines = orderlines;
            // The phone line is added only when the configuration flag is on and the identity has
            // a non-blank phone. Otherwise the mapped lines are sent as they are.
            if (NCRConfig.IsQSRKDSPhoneNumber)
            {
                if (!string.IsNullOrWhiteSpace(identity?.Phone))
                {
                    //for QSRKDS send last 10 digits of phone number
                    var orderlinephone = orderlines.FirstOrDefault(ol => ol.ProductId?.Value == NCRConfig.ItemWithPhoneNumber);
                    // Keeps only the last 10 characters. A 12-character value such as "+1"
                    // followed by ten digits becomes just the ten digits. Values of 10 characters
                    // or fewer are sent unchanged.
                    string phone = identity.Phone.Length > 10 ? identity.Phone[^10..] : identity.Phone;
                    if (orderlinephone != null)
                    {
                        orderlinephone.Description = phone;
                    }
                    else
                    {
                        // Maps the configured item as a top-level line with no parent, modifier
                        // code or option group, so it takes the same pricing and SKU path as any
                        // other item.
                        var orderlinephone1 = mapLineItem(NCRConfig.ItemWithPhoneNumber, menuIndex, "", null, new List<DefaultOption>(), string.Empty, 0);
                        orderlinephone1.Description = phone;
                        // Append builds a new array, so the local orderlines array stays as it
                        // was. From here on only Orderlines is used to build the request.
                        Orderlines = orderlines.Append(orderlinephone1).ToArray();
                    }
                }
            }
            // A null identity is replaced by an empty one, so the field reads below do not need
            // null checks.
            var customerInfo = identity ?? new OrderIdentity();
            // When this returns null, FirstName falls back to OrderIdPrefix plus OrderToken,
            // LastName to empty and Name to "Guest".
            var cis = CustomerIdentityMapper.MapCustomerIdentity(customerInfo.Name, customerInfo.TableTent, customerInfo.TableTentFieldMapping, false, false);
            NCROrderRequest ncrOrder = new()
            {
                SourceOrganization = "eldatec",
                Channel = order.ExternalOrderChannel,
                Comments = "",
                Currency = "USD",
                customer = new()
                {
                    Email = customerInfo.Email,
                    ExternalIds = null,
                    FirstName = cis?.FirstName ?? customerInfo.OrderIdPrefix + customerInfo.OrderToken,
                    Id = "",
                    LastName = cis?.LastName ?? string.Empty,
                    Name = cis?.FullName ?? "Guest",
                    Phone = customerInfo.Phone,
                    PhoneExtension = ""
                },
                fulfillment = new Fulfillment()
                {
                    Address = null,
                    LeadTimes = "",
                    Notes = "",
                    PickupDate = "",
                    PickupLocation = "",
                    Status = "",
                    StatusLabel = "",
                    Type = order.ExternalOrderType,
                    TableId = "",
                    TypeLabel = "",
                    AutoRelease = true,
                    Catering = false,
                },
                OrderLines = Orderlines.ToArray(),
                Promotions = promotions.ToArray(),
                Owner = "Eldatec",
                ReferenceId = "",
                Source = "Eldatec",
                Status = OrderStatus
            };
            return ncrOrder;
        }
        /// <summary>
        /// Builds one Orderline with quantity 1 for a menu item or modifier. It returns an empty
        /// Orderline with no LineId when the item is missing from the menu or is a skipped default
        /// modifier. Callers treat an empty LineId as "do not add". Children point to their parent
        /// through ParentLineId.
        /// </summary>
        private static Orderline mapLineItem(string? ExternalPosId, PosReadOnlyMenu menuIndex, string parentLineId, OptionChoiceModifierCode? ModifierCodeSelection, List<DefaultOption>? ItemDefaultOption, string? OptionGroupId, int NestedChoicesCount)
        {
            // Every line has quantity 1. Larger quantities are expanded by the callers into
            // repeated lines.
            double Quantity = 1;
            var item = menuIndex.GetItem(ExternalPosId!);
            if (item is null)
                return new Orderline();
            //skip default item since NCR BaseRecipe ignores default modifier quantities
            if (IsDefaultModifierWithinItem(ItemDefaultOption, ExternalPosId, OptionGroupId, ModifierCodeSelection) && NestedChoicesCount == 0)
                return new Orderline();
            string id;
            // A fresh GUID per line keeps repeated copies of the same item apart, so children and
            // promotions can point to the exact copy.
            id = Guid.NewGuid().ToString();
            Orderline item1 = new()
            {
                Description = item!.Name,
                ExtendedAmount = Convert.ToDouble(item?.Price * Quantity / 100),
                ItemType = "MENU_ITEM",
                LineId = id,
                ParentLineId = parentLineId,
                ProductId = new Productid() { Type = "SKU", Value = toProductID(item!.PosData) },
                Quantity = new() { Value = Quantity },
                UnitPrice = SetPrice(item.Price),
                OverridePrice = false,
                LinkGroupCode = toLinkGroupCode(item.PosData, OptionGroupId),
                ModifierCode = getModifierCodeName(ModifierCodeSelection)
            };
            return item1;
        }

        /// <summary>
        /// Returns the flat list of lines and promotions. Promotion group LineIds come from
        /// promotioncount as "0", "1", "2" and so on, in this order: item discounts as items are
        /// met, then one per valid combo, then one per reward, then one per whole-order discount.
        /// </summary>
        private static (Orderline[] Orderlines, Promotion[] promotions) createOrderItems(PosOrder order, PosReadOnlyMenu menuIndex, string openDiscountID, IEnumerable<OrderDiscount> discounts)
        {
            var Orderlines = new List<Orderline>();
            var promotions = new List<Promotion>();
            // Collects the LineId of every top-level item, both standalone and inside combos.
            // Reward promotions later apply to all of them.
            var promotionLineItems = new List<string>();
            int promotioncount = 0;

            foreach (var ProductChoices in order.Items)
            {
                // An item with Quantity 2 is expanded into two full copies, each with its own GUID
                // and its own modifiers and discounts. A Quantity of 0 produces nothing.
                for (int i = 0; i < ProductChoices.Quantity; i++)
                {
                    List<DefaultOption> ItemDefaultOption = new List<DefaultOption>();
                    var Item = menuIndex.GetItem(ProductChoices.ItemId);
                    if (Item is not null)
                    {
                        // The item's default options drive which of its modifiers mapLineItem
                        // skips. The same list is passed down to every nested level.
                        ItemDefaultOption = IsModifierWithinItemDefaultOption(Item.PosData);
                    }
                    var menuItem = mapLineItem(ProductChoices.ItemId, menuIndex, "", null, ItemDefaultOption, string.Empty, 0);
                    if (menuItem != null)
                    {

                        if (!string.IsNullOrEmpty(ProductChoices.SpecialRequests))
                        {
                            menuItem.Notes = new NCRNote[] { new NCRNote { lineId = "", type = "Other", typeLabel = "SpecialMessage", value = ProductChoices.SpecialRequests } };
                        }

                        // Only lines that really mapped are added. A line missing from the menu or
                        // skipped as a default leaves an empty LineId.
                        if (!string.IsNullOrEmpty(menuItem.LineId))
                        {
                            Orderlines.Add(menuItem);
                            promotionLineItems.Add(menuItem.LineId);
                        }
                        if (ProductChoices.Discounts.Any())
                        {
                            foreach (var op in ProductChoices.Discounts.Where(z => !string.IsNullOrWhiteSpace(z.DiscountId) ))
                            {
                                // Each non-blank item discount becomes a zero-amount PROMO at ITEM
                                // level. It refers to the discount id and points only at this copy
                                // of the item.
                                var promotion = GetPromotion(0, op.DiscountId, "PROMO", "ITEM", promotioncount.ToString(), new List<string> { menuItem.LineId });
                                promotions.Add(promotion);
                                promotioncount++;
                            }
                        }

                        foreach (var optionChoice in ProductChoices.OptionChoices)
                        {
                            // A choice with quantity 0 but a modifier code still produces one
                            // line, so the modifier code is sent. For example, quantity 0 with a
                            // code gives 1, and quantity 3 gives 3.
                            int quantity = optionChoice.Quantity == 0 && HasModifierCodes(optionChoice) ? 1 : optionChoice.Quantity;
                            for (int j = 0; j < quantity; j++)
                            {

                                // The option's parent is this item copy's LineId. The
                                // nested-choice count lets default options that carry children be
                                // sent anyway.
                                var option = mapLineItem(optionChoice.ItemId, menuIndex, menuItem.LineId, optionChoice.ModifierCodeSelection, ItemDefaultOption, optionChoice.OptionGroupId, optionChoice.NestedChoices.Count);

                                if (!string.IsNullOrEmpty(option.LineId))
                                {
                                    Orderlines.Add(option);
                                    if (optionChoice?.NestedChoices is not null)
                                    {
                                        // Nested modifiers are collected into a new list with this
                                        // option as parent, then appended after the option so
                                        // children follow their parents.
                                        var menuNestedOptions = getNestedModifier(optionChoice.NestedChoices, menuIndex, option!.LineId, new List<Orderline>(), ItemDefaultOption);
                                        if (menuNestedOptions.Any() && menuNestedOptions.Count > 0)
                                        {
                                            Orderlines.AddRange(menuNestedOptions);
                                        }
                                    }
                                }
                            }
                        }

                    }
                }

            }

            // A combo is mapped only if its id resolves in the menu. Items inside it are mapped
            // like standalone items, but item-level discounts are not read here.
            foreach (var Combo in order.ComboSelections)
            {
                // Holds just this combo's top-level item lines, which its combo promotion then
                // groups together.
                var promotionItemsLineId = new List<string>();
                var menuCombo = menuIndex.GetCombo(Combo.ComboId);
                if (menuCombo is not null)
                {

                    foreach (var comboSelections in Combo.ComoboComponentSelection)
                    {
                        if (comboSelections.ItemSelection is not null)
                        {
                            var ProductChoices = comboSelections.ItemSelection;
                            var Item = menuIndex.GetItem(ProductChoices.ItemId);
                            // Component items missing from the menu are skipped whole, with their
                            // modifiers, before any line is built.
                            if (Item is not null)
                            {
                                for (int i = 0; i < ProductChoices.Quantity; i++)
                                {
                                    List<DefaultOption> ItemDefaultOption = new List<DefaultOption>();
                                    ItemDefaultOption = IsModifierWithinItemDefaultOption(Item.PosData);
                                    var menuItem = mapLineItem(ProductChoices.ItemId, menuIndex, "", null, ItemDefaultOption, string.Empty, 0);
                                    if (menuItem != null)
                                    {

                                        if (!string.IsNullOrEmpty(ProductChoices.SpecialRequests))
                                        {
                                            menuItem.Notes = new NCRNote[] { new NCRNote { lineId = "", type = "Other", typeLabel = "SpecialMessage", value = ProductChoices.SpecialRequests } };
                                        }

                                        if (!string.IsNullOrEmpty(menuItem.LineId))
                                        {
                                            Orderlines.Add(menuItem);
                                            promotionLineItems.Add(menuItem.LineId);
                                            // The combo's item lines are recorded twice: once for
                                            // reward promotions across the whole order and once
                                            // for this combo's own promotion.
                                            promotionItemsLineId.Add(menuItem.LineId);
                                        }

                                        foreach (var optionChoice in ProductChoices.OptionChoices)
                                        {
                                            int quantity = optionChoice.Quantity == 0 && HasModifierCodes(optionChoice) ? 1 : optionChoice.Quantity;
                                            for (int j = 0; j < quantity; j++)
                                            {

                                                var option = mapLineItem(optionChoice.ItemId, menuIndex, menuItem.LineId, optionChoice.ModifierCodeSelection, ItemDefaultOption, optionChoice.OptionGroupId, optionChoice.NestedChoices.Count);

                                                if (!string.IsNullOrEmpty(option.LineId))
                                                {
                                                    Orderlines.Add(option);

                                                    if (optionChoice?.NestedChoices is not null)
                                                    {
                                                        var menuNestedOptions = getNestedModifier(optionChoice.NestedChoices, menuIndex, option!.LineId, new List<Orderline>(), ItemDefaultOption);
                                                        if (menuNestedOptions.Any() && menuNestedOptions.Count > 0)
                                                        {
                                                            Orderlines.AddRange(menuNestedOptions);
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                        }
                    }
                    // One zero-amount PROMO per combo. It refers to the combo's PosData, has
                    // SupportingData "combo", and lists the combo's item lines. A combo whose
                    // items all failed to map still gets a promotion with an empty list.
                    var promotion = GetPromotion(0, menuCombo.PosData, "PROMO", "ITEM", promotioncount.ToString(), promotionItemsLineId, "combo");
                    promotions.Add(promotion);
                    promotioncount++;
                }


            }


            if (order.Rewards.Any())
            {
                foreach (var rewards in order.Rewards)
                {
                    // Each reward becomes a COMP of its redeemed amount in cents, against the open
                    // discount id. It covers every top-level item line in the order. For example,
                    // 500 becomes 5.0.
                    var promotion = GetPromotion(rewards.RedeemedAmount, openDiscountID, "COMP", "ITEM", promotioncount.ToString(), promotionLineItems);
                    promotions.Add(promotion);
                    promotioncount++;
                }
            }
            // set whole order discount
            if (discounts.Any())
            {
                foreach (var op in discounts.Where(z => !string.IsNullOrWhiteSpace(z.DiscountId)))
                {
                    // Whole-order discounts are ORDER-level PROMOs with zero amount and no line
                    // ids. Blank discount ids are dropped.
                    var promotion = GetPromotion(0, op.DiscountId, "PROMO", "ORDER", promotioncount.ToString(), new List<string> { });
                    promotions.Add(promotion);
                    promotioncount++;
                }
            }
            return (Orderlines.ToArray(), promotions.ToArray());
        }

        /// <summary>
        /// Walks nested choices depth first and appends each mapped option before its own children,
        /// so the result is in parent-before-child order. Every level adds to the same orderItems
        /// list, and the recursive return value is not needed. Nested quantities of 0 add nothing
        /// here, unlike top-level choices.
        /// </summary>
        private static List<Orderline> getNestedModifier(RepeatedField<OptionChoice> nestedChoices, PosReadOnlyMenu menuIndex, string parentLineId, List<Orderline> orderItems, List<DefaultOption>? ItemDefaultOption)
        {
            foreach (var nestedOptions in nestedChoices)
            {
                for (int i = 0; i < nestedOptions.Quantity; i++)
                {
                    // Each nested line uses the option above it as parent. A skipped line also
                    // drops its whole subtree, because the recursion sits inside the LineId check.
                    var option = mapLineItem(nestedOptions.ItemId, menuIndex, parentLineId, nestedOptions.ModifierCodeSelection, ItemDefaultOption, nestedOptions.OptionGroupId, nestedOptions.NestedChoices.Count);
                    if (!string.IsNullOrEmpty(option.LineId))
                    {
                        orderItems.Add(option!);
                        if (nestedOptions?.NestedChoices is not null)
                        {
                            {
                                getNestedModifier(nestedOptions.NestedChoices, menuIndex, option!.LineId, orderItems, ItemDefaultOption);
                            }
                        }
                    }
                }
            }
            return orderItems;
        }

        /// <summary>
        /// Converts prepaid payments to NCRPayment records with status "Paid". Pay-counter payments
        /// are left out, and null is returned when no payments are left. SubType is the external
        /// tender id, or "Prepaid" when that id is empty.
        /// </summary>
        public static NCRPayment[] OrderPayments(IEnumerable<OrderPayment> Payments, OrderTip orderTip, string ExternalTenderID)
        {
            var EldaTecPayments = Payments.Where(p => p.PaymentIntegrationId != "payment-integration-pay-counter");
            var payments = new List<OrderPayment>();
            foreach (var p in EldaTecPayments)
            {
                payments.Add(p);
            }
            if (payments.Count == 0)
                return null;
            var ncrPayments = new List<NCRPayment>();
            int? orderTipAmount = orderTip?.Amount;
            foreach (var orderPayments in payments)
            {
                // Amount uses the pre-tip total in cents. Gratuity takes the order tip when there
                // is one, and otherwise the payment's own tip.
                NCRPayment ncrPayment = new()
                {
                    Amount = SetPrice(orderPayments?.PreTipTotal),
                    Gratuity = GetTip(orderTipAmount, orderPayments?.Tip),
                    ReferenceId = orderPayments.TransactionId,
                    Status = "Paid",
                    SubType = string.IsNullOrEmpty(ExternalTenderID) ? "Prepaid" : ExternalTenderID,
                    Token = "",
                    Type = "Other",
                    PayBalance = false,
                    accountNumber = "",
                    expiration = null
                };
                ncrPayments.Add(ncrPayment);
                // The order-level tip is carried by the first prepaid payment only.
                if (orderTipAmount != null)
                    orderTipAmount = 0;
            }
            return ncrPayments.ToArray();
        }

        //get posdata in mapping
        public static string toProductID(string PosData) {
            // Empty PosData gives a null product id. Otherwise the SKU comes from the ProductId of
            // the deserialized NcrPosdata.
            if (string.IsNullOrEmpty(PosData))
                return null;
            var data = JsonConvert.DeserializeObject<NcrPosdata>(PosData);
            return data.ProductId;
        }

        public static List<DefaultOption> IsModifierWithinItemDefaultOption(string PosData)
        {
            // Returns the item's DefaultOptions from its PosData, or an empty list when there is
            // no PosData. A null from the JSON is handled by the ?. in
            // IsDefaultModifierWithinItem.
            if (!string.IsNullOrEmpty(PosData))
            {
                var data = JsonConvert.DeserializeObject<NcrPosdata>(PosData);
                return data.DefaultOptions;
            }
            return new List<DefaultOption>();
        }

        /// <summary>
        /// Finds the first default option whose sales item and link group both match the choice. A
        /// RECIPE default counts as default only without a modifier code. A SELECTION default
        /// counts as default only with a modifier code. Any other reason, or no match, returns
        /// false.
        /// </summary>
        private static bool IsDefaultModifierWithinItem(List<DefaultOption> ItemDefaultOption, string? ItemId, string OptionGroupId, OptionChoiceModifierCode? modifierCodeSelection)
        {
            bool isDefaultModifier = false;

            var itemfirstdefaulto = ItemDefaultOption?.FirstOrDefault(x => x.SalesItemId == ItemId && x.LinkGroupId == OptionGroupId);
            if (itemfirstdefaulto is not null)
            {
                // With RECIPE, a plain choice repeats what the recipe already has, while a choice
                // with a code such as extra or no is a change worth sending.
                if (itemfirstdefaulto.DefaultReason == "RECIPE")
                {
                    isDefaultModifier = modifierCodeSelection is null;
                }
                else if (itemfirstdefaulto.DefaultReason == "SELECTION")
                {
                    isDefaultModifier = modifierCodeSelection is not null;
                }

            }
            return isDefaultModifier;
        }

        /// <summary>
        /// Used to make a zero-quantity choice produce one line when it carries a modifier code.
        /// </summary>
        private static bool HasModifierCodes(OptionChoice optionChoice)
        {
            return optionChoice.ModifierCodeSelection is not null;
        }

        /// <summary>
        /// Returns empty instead of null when no code is chosen, so ModifierCode is always a
        /// string.
        /// </summary>
        private static string getModifierCodeName(OptionChoiceModifierCode? modifierCodeSelection)
        {
            if (modifierCodeSelection is null)
            {
                return string.Empty;
            }
            else
            {
                return modifierCodeSelection.ModifierCodeId;
            }
        }

        /// <summary>
        /// Finds the link group entry whose LinkGroupCode equals the option group id and returns
        /// its SourceLinkGroupCode. It returns null when the PosData, the entry or that code is
        /// missing or empty.
        /// </summary>
        private static string? toLinkGroupCode(string? posDataJson, string optionGroupId)
        {
            if (string.IsNullOrEmpty(posDataJson))
                return null;

            var posData = JsonConvert.DeserializeObject<NcrPosdata>(posDataJson);
            var linkGroup = posData?.LinkGroupIds?.FirstOrDefault(x => x.LinkGroupCode == optionGroupId);

            return !string.IsNullOrEmpty(linkGroup?.SourceLinkGroupCode)
                ? linkGroup!.SourceLinkGroupCode
                : null;
        }

        /// <summary>
        /// Looks up the order type in a JSON object that maps order types to channels. An empty
        /// mapping gives "".
        /// </summary>
        private static string MapChannel(string ExternalOrderType, string OrderTypeChannelMapping)
        {
            // "OrderTypeChannelMapping" :  {
            //"Eat-In":"Pickup",
            // "Takeout":"Takeout"
            // }
            if (string.IsNullOrEmpty(OrderTypeChannelMapping))
            {
                return "";
            }

            var data = JsonConvert.DeserializeObject<Dictionary<string, string>>(OrderTypeChannelMapping);
            // On a dictionary FirstOrDefault gives a default pair whose Value is null, so an
            // unmatched order type such as "Delivery" returns "".
            var o = data?.FirstOrDefault(o => o.Key == ExternalOrderType);
            return o?.Value ?? "";
        }

        /// <summary>
        /// Converts cents to units, so 1250 gives 12.5. A null price gives 0.
        /// </summary>
        private static double SetPrice(int? Price)
        {
            if (Price.HasValue)
            {
                decimal parsedPrice;

                // The round trip through a string works on an int's own text and keeps the
                // division in decimal before the cast to double.
                if (decimal.TryParse(Price.Value.ToString(), out parsedPrice))
                {
                    return (double)(parsedPrice / 100);
                }

            }
            return 0;

        }

        /// <summary>
        /// A non-null order tip wins, so 300 gives 3.0 even when the payment has a tip of its own.
        /// Once OrderPayments sets that tip to 0, later payments get 0 and not their own tip. With
        /// no order tip, the payment tip is used, or 0 when it is missing.
        /// </summary>
        private static double GetTip(int? TipAmount, int? tip)
        {
            if (!TipAmount.HasValue)
            {
                if(!tip.HasValue)
                {
                    return 0;
                }
                else
                {
                    return tip.Value / 100d;
                }
            }
            return TipAmount.Value / 100d;
        }

        /// <summary>
        /// Builds a Promotion with one order-line group. The group's LineId is the caller's counter
        /// value, and it lists the order lines it covers. The promotion gets a fresh GUID as its
        /// own LineId. Type and Level are copied into the adjustment, and Amount is given in cents.
        /// </summary>
        private static Promotion GetPromotion(int Amount, string ReferenceId, string Type, string Level, string OrderlinegroupLineId, List<string> ItemLineId, string SupportingData = "")
        {
            var promotionId = Guid.NewGuid().ToString();
            Promotion promotion = new()
            {
                Amount = SetPrice(Amount),
                LineId = promotionId,
                NumGuests = 0,
                ReferenceId = ReferenceId,
                OrderLineGroups = new List<Promotion.Orderlinegroup>
                {
                 new Promotion.Orderlinegroup
                 {
                     // This is the sequence number from createOrderItems, not a GUID. It keeps
                     // group ids unique within one request.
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
            return promotion;
        }
    }
}
