/*
 * Builds a Simphony order request from a platform order. It produces a header from configuration
 * and customer identity, menu items with condiments, combo meals split into a main item and side
 * items, check discounts, and an empty tender list. SimphonyCart drives the whole mapping and must
 * run first on a thread. It stores the configured price sequence in a thread-static field that
 * every item, combo and condiment mapper copies into its line. Definition sequences come from an
 * optional JSON map keyed by external order type, and an option whose group id starts with "IV-"
 * sets its item's definition sequence instead of becoming a condiment. SimphonyMapPayment runs on
 * its own and turns a payment and tip given in hundredths into one tender.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Pos.Common.Services;
using Pos.Oracle.Simphony.Gen2.Core.Models.OrderRequestResponse;
using Pos.Sdk.Protos;

namespace Pos.Oracle.Simphony.Gen2.Core.Models.Mappers;

public static class SimphonyOrderMapper
{
    /// <summary>
    /// Each thread has its own copy, so orders mapped at the same time on different threads keep
    /// their own price sequence. On a thread where SimphonyCart has not run, it holds 0.
    /// </summary>
    [ThreadStatic]
    private static int PriceSeq;
    /// <summary>
    /// Used for both parts of the definition when mapping is off, the map is blank or unparseable,
    /// the order type is absent, or the mapped value is 0 or less.
    /// </summary>
    private const int DefaultDefinitionSequence = 1;

    /// <summary>
    /// Discounts are passed apart from the order and map one to one into check discounts. Tenders
    /// start empty here and are built separately through SimphonyMapPayment.
    /// </summary>
    public static SimphonyOrderRequest SimphonyCart(
        PosOrder order, IEnumerable<OrderDiscount> discounts, SimphonyIntegrationConfiguration simphonyConfig, OrderIdentity identity, string IdempotencyId)
    {
        // Must be set before any line is mapped below, because MapItem, MapComboItem and
        // MapItemCondiments read it into each PriceSequence.
        PriceSeq = simphonyConfig.PriceSequence;

        // Resolved once and passed to both the plain-item and combo mappers, so every line of one
        // check draws on the same definition object.
        var platformDefinition = ResolveOrderTypeDefinition(simphonyConfig, order.ExternalOrderType);
        var orderHeader = CreateOrderHeader(simphonyConfig, order.ExternalOrderType, identity, IdempotencyId);
        var orderItems = CreateOrderItems(order.Items, platformDefinition);
        var orderComboItems = CreateOrderComboItems(order.ComboSelections, platformDefinition);
        var discount = CreateOrderDiscount(discounts);

        var simphonyOrderData = new SimphonyOrderRequest
        {
            Header = orderHeader,
            MenuItems = orderItems,
            ComboMeals = orderComboItems,
            Discounts = discount,
            Tenders = [],
        };
        return simphonyOrderData;
    }

    /// <summary>
    /// The map is a JSON object from order type to number, such as {"Delivery": 2}. Order type
    /// "Delivery" then yields (2, 1), while an unknown type or a mapped value of 0 yields (1, 1). A
    /// null order type is looked up under the empty-string key.
    /// </summary>
    internal static OrderTypeDefinition ResolveOrderTypeDefinition(SimphonyIntegrationConfiguration config, string? externalOrderType)
    {
        // Any flag value other than true leaves mapping off.
        if (config.EnableOrderTypeDefinitionMapping != true
            || string.IsNullOrWhiteSpace(config.OrderTypeDefinitionMap))
        {
            return new OrderTypeDefinition(DefaultDefinitionSequence, DefaultDefinitionSequence);
        }

        try
        {
            // Malformed JSON throws JsonException, which is caught below. The JSON literal null
            // gives a null map, which the null check handles.
            var map = JsonConvert.DeserializeObject<Dictionary<string, int>>(config.OrderTypeDefinitionMap);
            var platform = map is not null
                && map.TryGetValue(externalOrderType ?? string.Empty, out var mappedValue)
                && mappedValue > 0
                    ? mappedValue
                    : DefaultDefinitionSequence;
            return new OrderTypeDefinition(platform, DefaultDefinitionSequence);
        }
        catch (JsonException)
        {
            // A map that cannot be parsed falls back to defaults instead of failing the whole
            // order.
            return new OrderTypeDefinition(DefaultDefinitionSequence, DefaultDefinitionSequence);
        }
    }

    /// <summary>
    /// Total holds either an amount or a fraction. A positive Flat is read as hundredths, so 250
    /// becomes 2.5. Otherwise Percent is divided by 10000, so 1500 becomes 0.15. DiscountId must be
    /// integer text, since int.Parse throws on anything else, including null.
    /// </summary>
    private static List<SimphonyCheckDiscount> CreateOrderDiscount(IEnumerable<OrderDiscount> discounts)
    {
        var discountList = new List<SimphonyCheckDiscount>();
        foreach (var discount in discounts)
        {
            var simphonyDiscount = new SimphonyCheckDiscount
            {
                DiscountId = int.Parse(discount.DiscountId),
                Name = discount.Name,
                Total = discount.Flat > 0 ? discount.Flat / 100d : (double)(discount.Percent / 10000M)
            };
            discountList.Add(simphonyDiscount);
        }
        return discountList.ToList();
    }

    /// <summary>
    /// Amounts are in hundredths: a PreTipTotal of 1234 with a tip of 200 gives Total 12.34 and
    /// ChargedTipTotal 2.00. With a null or empty Tender, the tender keeps its default values and
    /// neither the payment amounts nor the tip are read.
    /// </summary>
    public static SimphonyCheckTender SimphonyMapPayment(OrderPayment payment, OrderTip tip)
    {
        var orderPaymentData = new SimphonyCheckTender();

        if (!string.IsNullOrEmpty(payment.Tender))
        {
            // Convert.ToInt32 throws FormatException when Tender is not integer text.
            orderPaymentData.TenderId = Convert.ToInt32(payment.Tender);
            orderPaymentData.ChargedTipTotal = (decimal)tip.Amount / 100;
            orderPaymentData.Total = (decimal)payment.PreTipTotal / 100;
        }

        return orderPaymentData;
    }

    /// <summary>
    /// For each combo, the combo's PosData is parsed as a menu item id and becomes ComboItem at the
    /// combo quantity, using the definition's fallback sequence. Each chosen component item is sent
    /// at combo quantity × its own quantity. The first one mapped across all components becomes
    /// MainItem, and each later one goes to SideItems. For a combo of quantity 2 whose side has
    /// quantity 1, the side is sent with quantity 2.
    /// </summary>
    private static List<SimphonyComboMeals> CreateOrderComboItems(
        Google.Protobuf.Collections.RepeatedField<ComboSelection> items, OrderTypeDefinition definition)
        {
            var comboItem = new List<SimphonyComboMeals>();
            foreach (var item in items)
            {
                // ComboId must be numeric text; it becomes the ComboMealId of the combo being
                // built.
                var mappedcomboItem = MapComboMealId(item.ComboId);
                if (mappedcomboItem is not null)
                {

                    var combomeal = MapComboItem(item.PosData, item.Quantity, definition.Fallback);
                    if (combomeal is not null)
                    {
                        // Reset here so the component loop below can append side items to it.
                        mappedcomboItem.SideItems = [];
                        mappedcomboItem.ComboItem = combomeal;
                        foreach (var selection in item.ComoboComponentSelection)
                        {
                            if (selection.ItemsSelection.Count > 0)
                            {
                                foreach (var subItem in selection.ItemsSelection)
                                {
                                    // MainItem stays null only until the first sub-item of the
                                    // combo is mapped, so that sub-item becomes the main item.
                                    if (mappedcomboItem?.MainItem is null)
                                    {
                                        var mappedSubItem = MapItem(subItem.ItemId, (item.Quantity * subItem.Quantity), subItem.SpecialRequests, definition.For(subItem.PosData));
                                        if (mappedSubItem is not null)
                                        {
                                            foreach (var option in subItem.OptionChoices)
                                            {
                                                if (option.OptionGroupId.StartsWith("IV-"))
                                                {
                                                    // For MenuItemId 1001 and option ItemId "1001-3",
                                                    // removing "1001-" leaves "3", so the sub-item's
                                                    // definition sequence becomes 3. A later "IV-"
                                                    // option on the same sub-item overwrites it.
                                                    mappedSubItem.DefinitionSequence = (int)Convert.ToInt64(option.ItemId.Replace(mappedSubItem.MenuItemId.ToString() + "-", ""));
                                                }
                                                else
                                                {
                                                    // The quantity passed in is already combo quantity ×
                                                    // sub-item quantity, and MapItemCondiments
                                                    // multiplies it again by the option quantity. An
                                                    // option of quantity 1 on a sub-item of 2 in a combo
                                                    // of 3 is sent as 6.
                                                    var mappedOption = MapItemCondiments(option, item.Quantity * subItem.Quantity, definition.For(option.PosData));
                                                    mappedSubItem.Condiments?.Add(mappedOption);
                                                }
                                            }
                                        }
                                        mappedcomboItem.MainItem = mappedSubItem;

                                    }
                                    else
                                    {
                                        var mappedSubItem = MapItem(subItem.ItemId, (item.Quantity * subItem.Quantity), subItem.SpecialRequests, definition.For(subItem.PosData));
                                        if (mappedSubItem is not null)
                                        {

                                            foreach (var option in subItem.OptionChoices)
                                            {
                                                if (option.OptionGroupId.StartsWith("IV-"))
                                                {
                                                    mappedSubItem.DefinitionSequence = (int)Convert.ToInt64(option.ItemId.Replace(mappedSubItem.MenuItemId.ToString() + "-", ""));
                                                }
                                                else
                                                {
                                                    var mappedOption = MapItemCondiments(option, item.Quantity * subItem.Quantity, definition.For(option.PosData));
                                                    mappedSubItem.Condiments?.Add(mappedOption);
                                                }
                                            }
                                        }
                                        // Sub-items after the first are appended in the order they
                                        // appear across all components.
                                        mappedcomboItem.SideItems.Add(mappedSubItem);

                                    }
                                }
                            }
                            else if (selection.ItemSelection is not null)
                            {
                                // A component holds either a list of selections or a single
                                // selection. The list is checked first and the single selection is
                                // used only when the list is empty.
                                if (mappedcomboItem?.MainItem is null)
                                {
                                    // Same mapping as the list branch, but the id, quantity,
                                    // special requests and options all come from the single
                                    // ItemSelection.
                                    var mappedSubItem = MapItem(selection.ItemSelection.ItemId, (item.Quantity * selection.ItemSelection.Quantity), selection.ItemSelection.SpecialRequests, definition.For(selection.ItemSelection.PosData));
                                    if (mappedSubItem is not null)
                                    {
                                        foreach (var option in selection.ItemSelection.OptionChoices)
                                        {
                                            if (option.OptionGroupId.StartsWith("IV-"))
                                            {
                                                mappedSubItem.DefinitionSequence = (int)Convert.ToInt64(option.ItemId.Replace(mappedSubItem.MenuItemId.ToString() + "-", ""));
                                            }
                                            else
                                            {
                                                var mappedOption = MapItemCondiments(option, item.Quantity * selection.ItemSelection.Quantity, definition.For(option.PosData));
                                                mappedSubItem.Condiments?.Add(mappedOption);
                                            }
                                        }
                                    }
                                    mappedcomboItem.MainItem = mappedSubItem;
                                }
                                else
                                {
                                    var mappedSubItem = MapItem(selection.ItemSelection.ItemId, (item.Quantity * selection.ItemSelection.Quantity), selection.ItemSelection.SpecialRequests, definition.For(selection.ItemSelection.PosData));
                                    if (mappedSubItem is not null)
                                    {

                                        foreach (var option in selection.ItemSelection.OptionChoices)
                                        {
                                            if (option.OptionGroupId.StartsWith("IV-"))
                                            {
                                                mappedSubItem.DefinitionSequence = (int)Convert.ToInt64(option.ItemId.Replace(mappedSubItem.MenuItemId.ToString() + "-", ""));
                                            }
                                            else
                                            {
                                                var mappedOption = MapItemCondiments(option, item.Quantity * selection.ItemSelection.Quantity, definition.For(option.PosData));
                                                mappedSubItem.Condiments?.Add(mappedOption);

                                            }
                                        }
                                    }
                                    mappedcomboItem.SideItems.Add(mappedSubItem);
                                }
                            }
                        }
                    }

                    // Added after all components are processed, with whatever main item and side
                    // items they produced.
                    comboItem.Add(mappedcomboItem);
                }
            }
            return comboItem.ToList();
        }

    /// <summary>
    /// Convert.ToInt64 returns 0 for a null id and throws FormatException on non-numeric text. The
    /// result is narrowed to int.
    /// </summary>
    private static SimphonyComboMeals? MapComboMealId(string ExternalPosId)
    {
        return new SimphonyComboMeals
        {
            ComboMealId = (int)Convert.ToInt64(ExternalPosId)
        };
    }

    /// <summary>
    /// Maps each product to one menu item at its own quantity. Options are processed in order, so
    /// the last "IV-" option decides the definition sequence, and every other option becomes a
    /// condiment.
    /// </summary>
    private static List<SimphonyMenuItem> CreateOrderItems(
        Google.Protobuf.Collections.RepeatedField<ProductChoice> items, OrderTypeDefinition definition)
    {
        var orderItems = new List<SimphonyMenuItem>();
        foreach (var item in items)
        {
            var orderItem = MapItem(item.ItemId, item.Quantity, item.SpecialRequests, definition.For(item.PosData));
            foreach (var option in item.OptionChoices)
            {
                if (option.OptionGroupId.StartsWith("IV-"))
                {
                    // Removes the "<MenuItemId>-" prefix and parses what remains. If that prefix
                    // is absent, the whole ItemId is parsed.
                    orderItem.DefinitionSequence = (int)Convert.ToInt64(option.ItemId.Replace(orderItem.MenuItemId.ToString() + "-", ""));
                }
                else
                {
                    // Condiment quantity scales with the item, so an option of quantity 3 on 2
                    // items is sent as 6.
                    var orderCondiment = MapItemCondiments(option, item.Quantity, definition.For(option.PosData));
                    orderItem.Condiments?.Add(orderCondiment);
                }
            }

            orderItems.Add(orderItem);
        }
        return orderItems.ToList();
    }

    /// <summary>
    /// CondimentId comes from ItemId with "mod-" removed, so "mod-42" gives 42. A modifier code
    /// selection adds exactly one prefix; without one, Prefixes stays null rather than an empty
    /// list.
    /// </summary>
    private static SimphonyCondiment MapItemCondiments(OptionChoice optionChoice, int itemQty, int definitionSeq)
    {
        var mappedOptionItem = new SimphonyCondiment
        {
            CondimentId = (int)Convert.ToInt64(optionChoice.ItemId.Replace("mod-", "")),
            Quantity = optionChoice.Quantity * itemQty,
            DefinitionSequence = definitionSeq,
            PriceSequence = PriceSeq,
            Prefixes = optionChoice.ModifierCodeSelection is not null
                ? [new() { PrefixId = Convert.ToInt32(optionChoice.ModifierCodeSelection?.ModifierCodeId) }]
                : null
        };
        return mappedOptionItem;
    }
        /// <summary>
        /// Builds one menu item line with empty condiment and item-discount lists, which the
        /// callers fill in. PriceSequence comes from the thread-static value set by SimphonyCart.
        /// </summary>
        private static SimphonyMenuItem MapItem(string ExternalPosId, double Quantity, string specialRequests, int definitionSeq)
        {
            return new SimphonyMenuItem
            {
                MenuItemId = (int)Convert.ToInt64(ExternalPosId),
                Quantity = Quantity,
                DefinitionSequence = definitionSeq,
                PriceSequence = PriceSeq,
                ReferenceText = specialRequests,
                Condiments = [],
                ItemDiscounts = []
            };
        }

        /// <summary>
        /// Differs from MapItem only in sending an empty ReferenceText in place of special
        /// requests.
        /// </summary>
        private static SimphonyMenuItem MapComboItem(string ExternalPosId, double Quantity, int definitionSeq)
        {
            return new SimphonyMenuItem
            {
                MenuItemId = (int)Convert.ToInt64(ExternalPosId),
                Quantity = Quantity,
                DefinitionSequence = definitionSeq,
                PriceSequence = PriceSeq,
                ReferenceText = string.Empty,
                Condiments = [],
                ItemDiscounts = []
            };
        }

        /// <summary>
        /// OrderTypeID is the external order type text. Like RevenueCenter, it goes through
        /// Convert.ToInt32, which gives 0 for null and throws on non-numeric text.
        /// </summary>
        private static Header CreateOrderHeader(
            SimphonyIntegrationConfiguration simphonyConfig,
            string OrderTypeID,
            OrderIdentity identity,
            string IdempotencyId)
        {
            // CheckEmployeeRef prefers EmployeeNumber, then tries EmployeeId, and uses 0 when
            // neither parses as an integer; for example, EmployeeNumber "abc" and EmployeeId "57"
            // give 57. OpenTime and FireTime are two separate reads of local time.
            var headerData = new Header
            {
                OrgShortName = simphonyConfig.OrgShortName,
                LocRef = simphonyConfig.Location,
                RvcRef = Convert.ToInt32(simphonyConfig.RevenueCenter),
                IdempotencyId = IdempotencyId,
                CheckEmployeeRef = (!string.IsNullOrEmpty(simphonyConfig.EmployeeNumber) && int.TryParse(simphonyConfig.EmployeeNumber, out var empNumber)) ? empNumber
                    : ((!string.IsNullOrEmpty(simphonyConfig.EmployeeId) && int.TryParse(simphonyConfig.EmployeeId, out var empId)) ? empId : 0),
                OrderTypeRef = Convert.ToInt32(OrderTypeID),
                IsTrainingCheck = false,
                Status = "Open",
                OpenTime = DateTime.Now,
                FireTime = DateTime.Now,
                CheckName = GetCheckName(identity!)
            };

            return headerData;
        }

        /// <summary>
        /// Takes the first two non-empty values in the order token, table tent, name, email, phone,
        /// joins them with a space, and cuts the result to 20 characters. For token
        /// "ORDER-1234567890" and table tent "Table 15", the 25-character join is cut to
        /// "ORDER-1234567890 Tab".
        /// </summary>
        private static string GetCheckName(OrderIdentity identity)
        {
            // A null identity yields an empty check name instead of an exception.
            if (identity is null)
            {
                return "";
            }

            var checkNameList = new List<string>();
            if (!string.IsNullOrEmpty(identity.OrderToken))
            {
                checkNameList.Add(identity.OrderToken);
            }
            if (!string.IsNullOrEmpty(identity.TableTent))
            {
                checkNameList.Add(identity.TableTent);
            }
            if (!string.IsNullOrEmpty(identity.Name))
            {
                checkNameList.Add(identity.Name);
            }
            if (!string.IsNullOrEmpty(identity.Email))
            {
                checkNameList.Add(identity.Email);
            }
            if (!string.IsNullOrEmpty(identity.Phone))
            {
                checkNameList.Add(identity.Phone);
            }
            // With only one value present no space is added, and with none the name is empty.
            string checkName = string.Join(" ", checkNameList.Take(2));
            const int maxSpaceInSimphony = 20;
            var checkLength = checkName.Length;
            return checkLength > maxSpaceInSimphony ? checkName[..maxSpaceInSimphony] : checkName; ;
        }
}
