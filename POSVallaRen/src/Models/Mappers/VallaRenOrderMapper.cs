/*
 * Converts a POS order into the request objects for the VallaRen order service: a price request,
 * add and update requests, a status update and a get-order request. Each cart product, and each
 * combo component, becomes an order item. Its size, type, class and topping fields are short codes
 * cut from the uppercase letters and digits in descriptions read from JSON PosData on the product
 * and its options. Options are flattened and grouped by option-group id prefix. Toppings with left
 * or right coverage produce a two-half topping string plus a board index. Payments that carry card
 * info become payment elements whose card fields are RSA-encrypted with a supplied public key, and
 * all methods are static with no shared state.
 */
using Google.Protobuf.Collections;
using Microsoft.Extensions.Configuration;
using Pos.Common.Models;
using Pos.Common.Services;
using Pos.Sdk.Protos;
using POS.VallaRen.Models.Menu;
using POS.VallaRen.Services;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;

namespace POS.VallaRen.Models.Mappers
{
    /// <summary>
    /// Holds only static helpers and keeps no state, so calls may be made in any order.
    /// </summary>
    public class VallaRenOrderMapper
    {
        /// <summary>
        /// Maps 1–20 through the table; above 20 it joins a tens word to an optional hyphenated
        /// ones ordinal. For example, 30 gives tens 3, "thirtieth", and ones 0 adds nothing.
        /// </summary>
        public static string NumberToOrdinalWord(int number)
        {

            // Rebuilt on every call; it also serves the ones digit in the branch for numbers above
            // 20.
            var ordinalWords = new Dictionary<int, string>
            {
                { 1, "first" },
                { 2, "second" },
                { 3, "third" },
                { 4, "fourth" },
                { 5, "fifth" },
                { 6, "sixth" },
                { 7, "seventh" },
                { 8, "eighth" },
                { 9, "ninth" },
                { 10, "tenth" },
                { 11, "eleventh" },
                { 12, "twelfth" },
                { 13, "thirteenth" },
                { 14, "fourteenth" },
                { 15, "fifteenth" },
                { 16, "sixteenth" },
                { 17, "seventeenth" },
                { 18, "eighteenth" },
                { 19, "nineteenth" },
                { 20, "twentieth" }
            };
            if (ordinalWords.ContainsKey(number))
                return ordinalWords[number];

            if (number > 20)
            {
                var tensValue = "";
                var onesValue = "";
                var tens = number / 10;
                if (tens == 2)
                {
                    tensValue = "twentieth";
                }
                else if (tens == 3)
                {
                    tensValue = "thirtieth";
                }
                else if (tens == 4)
                {
                    tensValue = "fortieth";
                }
                else if (tens == 5)
                {
                    tensValue = "fiftieth";
                }
                else if (tens == 6)
                {
                    tensValue = "sixtieth";
                }
                else if (tens == 7)
                {
                    tensValue = "seventieth";
                }
                else if (tens == 8)
                {
                    tensValue = "eightieth";
                }
                else if (tens == 9)
                {
                    tensValue = "ninetieth";
                }

                var ones = number % 10;
                // A ones digit of 0 is skipped, so exact multiples of ten return only the tens
                // word.
                if (ones != 0 && ordinalWords.ContainsKey(ones))
                {
                    onesValue = "-" + ordinalWords[ones];
                }
                return tensValue + onesValue;
            }
            // Zero and negative numbers reach this line, and callers then fall back to digits.
            return null;
        }
        /// <summary>
        /// Turns a zero-based cart position into a one-based word for user-facing error messages,
        /// so 0 gives "first". It falls back to plain digits when no word exists or any exception
        /// is thrown.
        /// </summary>
        private static string GetFriendlyNameForIndexInCart(int index)
        {
            try
            {
                return NumberToOrdinalWord(index + 1) ?? $"{index + 1}";
            }
            catch
            {
                return $"{index + 1}";
            }
        }
        /// <summary>
        /// Builds the header, order element and items for a price request. Any item that cannot be
        /// mapped raises the exception from MapLineItems before the order element is built.
        /// </summary>
        public static VallaRenPriceOrder MapPriceOrderCart(string UnitId, PosOrder order, OrderIdentity identity,
            ISusOrderMetadataService susOrderMetadataService)
        {
            // Items are mapped first because NumItems counts every mapped item, including each
            // combo component, not only order.Items.
            var items = MapLineItems(order);


            var priceOrder = new VallaRenPriceOrder
            {
                Header = new VallaRenHeaderElement
                {
                    Version = "2.2",
                    UnitId = UnitId
                },
                Order = mapOrder(order, identity, items.Count, susOrderMetadataService),
                Items = items,
            };

            return priceOrder;
        }
        /// <summary>
        /// Each call creates a new patron GUID and asks the service for a new ticket GUID. Due date
        /// and time come from separate calls to the same service methods used for order date and
        /// time. Instructions prefer the table tent: TableTent "12" gives "KIOSK-TENT# 12", while a
        /// blank tent and blank name give "KIOSK-CARRYOUT Guest".
        /// </summary>
        private static VallaRenOrderElement mapOrder(PosOrder order, OrderIdentity identity, int numOfItems,
            ISusOrderMetadataService susOrderMetadataService)
        {
            // The "N" format gives 32 hex digits without hyphens, and ToUpper makes the letters
            // uppercase.
            var patronGuid = Guid.NewGuid().ToString("N").ToUpper();
            var ticketGuid = susOrderMetadataService.CreateTicketGuid();

            var susOrder = new VallaRenOrderElement
            {
                PatronGUID = patronGuid,
                Key = string.IsNullOrWhiteSpace(identity?.Phone) ? "9999999999" : identity.Phone,
                TicketGUID = ticketGuid,
                Occasion = "3",
                Confirm = null,
                Dwelling = null,
                TaxExempt = "N",
                TaxPrintFlags = "NYNNNNNN",
                Instructions =
                    !string.IsNullOrWhiteSpace(identity?.TableTent) ? "KIOSK-TENT# " + identity.TableTent :
                        "KIOSK-CARRYOUT " + (string.IsNullOrWhiteSpace(identity?.Name) ? "Guest" : identity.Name),
                LateCode = null,
                MapCoords = null,
                TimedOrderInd = null,
                OrderDate = susOrderMetadataService.GetOrderDate(),
                OrderTime = susOrderMetadataService.GetOrderTime(),
                DueDate = susOrderMetadataService.GetOrderDate(),
                DueTime = susOrderMetadataService.GetOrderTime(),
                PrevOrderDate = "19700101",
                NumItems = numOfItems.ToString(),
                Loyalty = "0",
                OrdSecs = "0",
                Tax1 = "-1",
                Tax2 = "-1",
                Tax3 = "-1",
                Tax4 = "-1",
                Tax5 = "-1",
                Tax6 = "-1",
                Gtotal = "0",
                Credit = "0",
                NoGuests = "0",
                TableID = null,
                CSR = "kskusr",
                Account = null,
                SvcChg = "Y",
                PromoCode = null,
                PromoType = null,
                PromoValue = "0",
                PromoInstance = "0",
                PromoLine = "0",
                PromoRule = "0",
                PromoItem = "0",
                PromoSercode = null,

                SPromoCode = null,
                SPromoType = null,
                SPromoValue = "0",
                SPromoInstance = "0",
                SPromoLine = "0",
                SPromoRule = "0",
                SPromoItem = "0",
                SPromoSercode = null,
                ItemCoupTotal = "0",
                ItemSPTotal = "0",
                SPDcode = "0",
                SPDiscount = "0",
                HasCardPmts = null,
                UpsellPrompts = null,
                LoyaltyTele = string.IsNullOrWhiteSpace(identity?.Phone) ? "9999999999" : identity.Phone,
                LoyaltyEmail = "0,1",
                LoyaltyVendorID = null,
                ExtendedOcsn = "C",
                CurbsideTele = null,
            };

            return susOrder;
        }
        /// <summary>
        /// Depth-first, parent before children. A with nested B and C, followed by D, flattens to
        /// A, B, C, D. Each choice's NestedChoices is read through .Count, so it must not be null.
        /// </summary>
        private static IEnumerable<OptionChoice> FlattenOptions(IEnumerable<OptionChoice> topLevelOptions)
        {
            void flatten(IEnumerable<OptionChoice> options, List<OptionChoice> accum)
            {
                foreach (var option in options)
                {
                    accum.Add(option);
                    if (option.NestedChoices.Count > 0)
                    {
                        flatten(option.NestedChoices, accum);
                    }
                }
            }

            var result = new List<OptionChoice>();
            flatten(topLevelOptions, result);
            return result;
        }
        /// <summary>
        /// Returns each topping-group choice paired with the coverage found among its direct nested
        /// choices. Non-topping choices are searched through their nested choices. The result is a
        /// lazy SelectMany query, so every enumeration by the caller walks the tree again.
        /// </summary>
        private static IEnumerable<ToppingAndCoverageSelection> GetToppingAndCoverageSelections(IEnumerable<OptionChoice> optionChoices)
        {
            var result = optionChoices
                .SelectMany(x => {
                    if (x.OptionGroupId.StartsWith("topping"))
                    {
                        // A null nested list is treated as empty so the coverage search and Any
                        // checks below do not throw.
                        var nestedOptions = x.NestedChoices ?? new RepeatedField<OptionChoice>();
                        var coverageModifier = nestedOptions
                            .FirstOrDefault(y => y.OptionGroupId == VallaRenMenuConstants.CoverageModifierGroupId);

                        if (coverageModifier is null)
                        {
                            // coverage modifiers may sit one level deeper in the nested choices
                            if (nestedOptions.Any(z => z.NestedChoices is not null))
                            {
                                // The topping itself is not emitted on this path; only
                                // topping-prefixed choices found deeper can be.
                                return GetToppingAndCoverageSelections(x.NestedChoices);
                            }
                        }

                        if (coverageModifier is null)
                        {
                            // A topping with no coverage modifier and no deeper nesting is left
                            // out of the coverage list.
                            return [];
                        }

                        CoverageOption coverageValue;
                        if (coverageModifier.ItemId == VallaRenMenuConstants.LeftCoverageOption.Id)
                        {
                            coverageValue = VallaRenMenuConstants.LeftCoverageOption;
                        }
                        else if (coverageModifier.ItemId == VallaRenMenuConstants.RightCoverageOption.Id)
                        {
                            coverageValue = VallaRenMenuConstants.RightCoverageOption;
                        }
                        else
                        {
                            // Any coverage item id other than left or right is counted as full
                            // coverage.
                            coverageValue = VallaRenMenuConstants.FullCoverageOption;
                        }

                        return [new ToppingAndCoverageSelection(x, coverageValue)];
                    }
                    else if (x.NestedChoices is not null)
                    {
                        return GetToppingAndCoverageSelections(x.NestedChoices);
                    }

                    else
                    {
                        return [];
                    }
                });

            return result;
        }
        /// <summary>
        /// Pairs an option choice with its resolved coverage so left, right and full selections can
        /// be filtered by coverage id.
        /// </summary>
        private record ToppingAndCoverageSelection(OptionChoice OptionChoice, CoverageOption CoverageOption);
        /// <summary>
        /// Returns null when the product has no PosData, and MapLineItems turns that into a
        /// user-facing error. Class id "001" marks a pizza, which switches the size group to
        /// "size-crust" and adds cheese and sauce codes. The topping field is a run of 4-character
        /// blocks that starts with the product code, and a half item repeats the product code
        /// before each half.
        /// </summary>
        private static VallaRenOrderItemElement MapLineItem(ProductChoice item, int quantity)
        {
            var posDataJson = item.PosData;
            // Malformed JSON makes JsonSerializer.Deserialize throw a JsonException, which this
            // method does not catch.
            var posData = !string.IsNullOrEmpty(posDataJson) ? JsonSerializer.Deserialize<SyreBexMenuItemPosData>(posDataJson) : null;

            if (posData == null) return null;

            bool isPizza = posData.ProductRecord.ClassId == "001" ? true : false;
            var modifiers = FlattenOptions(item.OptionChoices);

            var sizeModifiersMnemonicCode = GetSizeModifiersMnemonicCode(isPizza, item, modifiers, 2);
            var baseModifiersMnemonicCode = GetBaseModifiersMnemonicCode(item, modifiers, 2);

            // Two code characters plus two spaces fill one 4-character block, matching the width-4
            // topping codes. "Large Cheese" gives "LC  ", and record "PROD010001" always uses "C
            // ".
            var productMnemonicCode = posData.ProductRecord.RecordId == "PROD010001" ? "C   " : (GetMnemonicCode(posData.ProductRecord.Description, 2) + "  ");

            GetOptionsForType("topping", item, modifiers);

            var coverageSelections = GetToppingAndCoverageSelections(item.OptionChoices);
            // The item is split into halves as soon as any selection's coverage reports
            // IsHalfOption.
            var isHalfItem = coverageSelections.Any(x => x.CoverageOption.IsHalfOption());

            string susRequiredOrderBoardString;
            string susRequiredOrderBoardIndex;
            if (isHalfItem)
            {
                var leftCoverageSelections = coverageSelections.Where(x => x.CoverageOption.Id == VallaRenMenuConstants.LeftCoverageOption.Id);
                var rightCoverageSelections = coverageSelections.Where(x => x.CoverageOption.Id == VallaRenMenuConstants.RightCoverageOption.Id);
                var fullCoverageSelections = coverageSelections.Where(x => x.CoverageOption.Id == VallaRenMenuConstants.FullCoverageOption.Id);

                // Each half gets its own side's toppings plus every full-coverage topping.
                // OfType<string> drops choices that yield no code.
                var onTheLeftHalf = leftCoverageSelections.Concat(fullCoverageSelections).Select(x => GetModifierMnemonicCode(x.OptionChoice, 4)).OfType<string>();
                var onTheRightHalf = rightCoverageSelections.Concat(fullCoverageSelections).Select(x => GetModifierMnemonicCode(x.OptionChoice, 4)).OfType<string>();
                // A topping placed on the right half yields a removal code on the left, and the
                // reverse, but only for toppings marked default, since
                // GetNegativeModifierMnemonicCode returns null otherwise.
                var removedFromTheLeftHalf = rightCoverageSelections.Select(x => GetNegativeModifierMnemonicCode(x.OptionChoice, 4)).OfType<string>();
                var removedFromTheRightHalf = leftCoverageSelections.Select(x => GetNegativeModifierMnemonicCode(x.OptionChoice, 4)).OfType<string>();

                var leftHalfToppings = string.Join("", onTheLeftHalf);
                var rightHalfToppings = string.Join("", onTheRightHalf);
                leftHalfToppings = leftHalfToppings + string.Join("", removedFromTheLeftHalf);
                rightHalfToppings = rightHalfToppings + string.Join("", removedFromTheRightHalf);


                // Holds the left half alone; its length decides where the right half begins.
                var halfLogic = productMnemonicCode + leftHalfToppings;
                susRequiredOrderBoardString = productMnemonicCode + leftHalfToppings + productMnemonicCode + rightHalfToppings;

                if (isPizza)
                {
                    //separate cheese and sauce to make sure half and half cheese does not get duplicated
                    var cheeses = GetModifiersMnemonicCode("cheese", item, modifiers, 2);
                    // Cheese codes are 2 wide. Two spaces are appended once, only when at least
                    // one code exists, so a single code fills a 4-character block.
                    var cheeseString = string.Join("", cheeses) + (cheeses.Count > 0 ? "  " : "");
                    var sauce = GetModifiersMnemonicCode("sauce", item, modifiers, 2);
                    var sauceString = string.Join("", sauce) + (sauce.Count > 0 ? "  " : "");

                    halfLogic = productMnemonicCode + leftHalfToppings + cheeseString + sauceString;
                    // Cheese and sauce are repeated after each half so both halves carry them.
                    susRequiredOrderBoardString = productMnemonicCode + leftHalfToppings + cheeseString + sauceString + productMnemonicCode + rightHalfToppings + cheeseString + sauceString;
                }

                // Integer division by the 4-character block width gives the index where the right
                // half starts. Product "C   " plus two 4-character toppings is 12 characters,
                // giving BIdx "3".
                var entireLength = halfLogic.Length / 4;
                susRequiredOrderBoardIndex = $"{entireLength}";
            }
            else
            {
                // Whole items use width-4 topping codes and leave BIdx empty.
                var toppingCodes = GetModifiersMnemonicCode("topping", item, modifiers, 4);
                var toppingsString = string.Join("", toppingCodes);
                if (isPizza)
                {
                    //separate cheese and sauce to make sure half and half cheese does not get duplicated
                    var cheeses = GetModifiersMnemonicCode("cheese", item, modifiers, 2);
                    var cheeseString = string.Join("", cheeses) + (cheeses.Count > 0 ? "  " : "");
                    var sauce = GetModifiersMnemonicCode("sauce", item, modifiers, 2);
                    var sauceString = string.Join("", sauce) + (sauce.Count > 0 ? "  " : "");


                    toppingsString = toppingsString + cheeseString + sauceString;
                }
                susRequiredOrderBoardIndex = "";
                susRequiredOrderBoardString = productMnemonicCode + toppingsString;
            }

            // Half is "H" for split items and "W" otherwise. Type falls back to two spaces when no
            // base code exists. Size can be null when there is no size option and no default size
            // record. Price and NPPrice both take FinalPrice.
            return new VallaRenOrderItemElement
            {
                Qty = quantity.ToString(),
                Half = isHalfItem ? "H" : "W",
                Class = GetMnemonicCode(posData.ClassRecord.Description, 2),
                Size = sizeModifiersMnemonicCode,
                Type = string.IsNullOrWhiteSpace(baseModifiersMnemonicCode) ? "  " : baseModifiersMnemonicCode,
                Topping = susRequiredOrderBoardString,
                Premium = "",
                Rule = "S ",
                AddedByUpsell = null,
                TaxExempt = "N",
                MealDealSet = null,
                MealDealItmSeq = null,
                ItemChgTime = "0",
                BIdx = susRequiredOrderBoardIndex,
                Price = item.FinalPrice.ToString(),
                NPPrice = item.FinalPrice.ToString(),
                Tax1 = "-1",
                Tax2 = "-1",
                Tax3 = "-1",
                Tax4 = "-1",
                Tax5 = "-1",
                Tax6 = "-1",
                CoupCode = "",
                CoupType = "",
                CoupValue = "0",
                CoupInstance = "0",
                CoupLine = "0",
                CoupRule = "0",
                CoupItem = "0",
                CoupSercode = "",
                CoupUpChg_A = "0",
                CoupUpChg_B = "0",
                OrdLvlPromo = "0",
                SPromoCode = "",
                SPromoType = "",
                SPromoValue = "0",
                SPromoInstance = "0",
                SPromoLine = "0",
                SPromoRule = "0",
                SPromoItem = "0",
                SPromoSercode = "",
                SPromoUpChg_A = "0",
                SPromoUpChg_B = "0",
                OrdLvlSPromo = "0",
                ItemInst = "",
                AllowPromo = "Y",
            };
        }

        /// <summary>
        /// Plain items come first, then every combo component in ComboComponentId order. The first
        /// item that cannot be mapped throws, and the message gives its one-based cart position.
        /// Combo items use the combo's quantity, not the component's.
        /// </summary>
        private static List<VallaRenOrderItemElement> MapLineItems(PosOrder order)
        {
            var result = new List<VallaRenOrderItemElement>();
            var itemsIndex = 0;
            foreach (var item in order.Items)
            {
                var mappedLineItem = MapLineItem(item, item.Quantity);

                if (mappedLineItem == null)
                {
                    throw new Exception($"Please make sure the {GetFriendlyNameForIndexInCart(itemsIndex)} item in your cart has all required selections"); ;
                }
                result.Add(mappedLineItem);
                itemsIndex++;

            }


            // dealIndex is one-based for MealDealSet, while numberOfDealsAdded is zero-based for
            // the error message; both advance once per combo.
            var dealIndex = 1;
            var numberOfDealsAdded = 0;
            foreach (var comboSelection in order.ComboSelections)
            {
                var comboComponentSelection = 0;
                var dealItemIndex = 1;
                foreach (var comboComponent in comboSelection.ComoboComponentSelection.OrderBy(x => x.ComboComponentId))
                {
                    var mappedComboItem = MapLineItem(comboComponent.ItemSelection, comboSelection.Quantity);
                    if (mappedComboItem == null)
                    {
                        throw new Exception($"Please make sure the {GetFriendlyNameForIndexInCart(numberOfDealsAdded)} deal in your cart has all required selections for the {GetFriendlyNameForIndexInCart(comboComponentSelection)} group");
                    }
                    // MealDealSet ties every component to its deal, and MealDealItmSeq numbers
                    // components from 1 within that deal.
                    mappedComboItem.MealDealSet = dealIndex.ToString();
                    mappedComboItem.MealDealItmSeq = dealItemIndex.ToString();
                    // The deal's rule code replaces the default "S " when the combo carries
                    // PosData.
                    mappedComboItem.Rule = GetMnemonicCode(comboSelection) ?? "S ";
                    result.Add(mappedComboItem);
                    dealItemIndex++;
                    comboComponentSelection++;
                }
                dealIndex++;
                numberOfDealsAdded++;
            }

            return result;
        }

        /// <summary>
        /// Returns null when the combo has no PosData, so the caller keeps "S ".
        /// </summary>
        private static string GetMnemonicCode(ComboSelection combo)
        {
            var posDataJson = combo.PosData;
            if (string.IsNullOrEmpty(posDataJson))
            {
                return null;
            }

            var posData = JsonSerializer.Deserialize<SyreBexComboPosData>(posDataJson);

            return GetMnemonicCode(posData.RuleRecord.Description, 2);
        }

        /// <summary>
        /// Keeps only uppercase letters and digits, then pads or cuts the result to requiredLen.
        /// "PEPPERONI" at width 4 gives "PEPP", "12in" at width 2 gives "12", and a description
        /// with no matches gives all spaces. A null description makes Regex.Matches throw
        /// ArgumentNullException.
        /// </summary>
        private static string GetMnemonicCode(string data, int requiredLen)
        {
            // Define a regular expression to match one or two-character sequences of uppercase letters or digits
            var pattern = @"[A-Z0-9]{1,2}";

            // Create a Regex object
            var regex = new Regex(pattern);

            // Use Matches to find all matches in the input string
            var matches = regex.Matches(data);

            // Create a string containing all matched segments
            var resultString = string.Join("", matches);

            // PadRight runs before Substring, so the Substring cannot go out of range.
            return resultString.PadRight(requiredLen, ' ').Substring(0, requiredLen);
        }
        /// <summary>
        /// Selects options whose group id starts with the given prefix. Because it is a prefix
        /// test, "size" also matches "size-crust" groups. Returns an empty list when the product
        /// has no PosData.
        /// </summary>
        private static List<OptionChoice> GetOptionsForType(string ModifierName, ProductChoice orderItem, IEnumerable<OptionChoice> OptionChoices)
        {
            if (string.IsNullOrWhiteSpace(orderItem.PosData))
            {
                return [];
            }
            var posData = JsonSerializer.Deserialize<SyreBexMenuItemPosData>(orderItem.PosData);

            var productCategory = posData.ProductRecord.RecordId;
            var productCategoryId = productCategory.Remove(productCategory.Length - 3).Replace("PROD", "");

            return OptionChoices
                .Where(z => z.OptionGroupId.StartsWith(ModifierName))
                .ToList();
        }

        /// <summary>
        /// Uses the first non-null code among selected "base" options, then the default base
        /// record's description, then null. It is reached from MapLineItem only after PosData was
        /// found non-empty, so the Deserialize below has input.
        /// </summary>
        private static string GetBaseModifiersMnemonicCode(ProductChoice orderItem, IEnumerable<OptionChoice> OptionChoices, int padLength = 2)
        {
            var modifiersSelectedInGroup = GetOptionsForType("base", orderItem, OptionChoices);

            if (modifiersSelectedInGroup.Count > 0)
            {
                var modifierMnemonicCodes = modifiersSelectedInGroup.Select(modifierdata => GetModifierMnemonicCode(modifierdata, padLength)).OfType<string>();

                // When none of the selected options yields a code, the default base is used.
                var firstCode = modifierMnemonicCodes.FirstOrDefault();
                if (firstCode != null) return firstCode;
            }

            var posData = JsonSerializer.Deserialize<SyreBexMenuItemPosData>(orderItem.PosData);

            if (posData.DefaultBaseRecord != null)
            {
                return GetMnemonicCode(posData.DefaultBaseRecord.Description, padLength);

            }
            return null;
        }



        /// <summary>
        /// Follows the same fallback order as the base lookup. Pizzas search "size-crust" groups
        /// and other products search "size" groups.
        /// </summary>
        private static string GetSizeModifiersMnemonicCode(bool isPizza, ProductChoice orderItem, IEnumerable<OptionChoice> OptionChoices, int padLength = 2)
        {
            var modifiersSelectedInGroup = GetOptionsForType(isPizza ? "size-crust" : "size", orderItem, OptionChoices);

            if (modifiersSelectedInGroup.Count > 0)
            {
                var modifierMnemonicCodes = modifiersSelectedInGroup.Select(modifierdata => GetModifierMnemonicCode(modifierdata, padLength)).OfType<string>();

                var firstCode = modifierMnemonicCodes.FirstOrDefault();
                if (firstCode != null) return firstCode;
            }

            var posData = JsonSerializer.Deserialize<SyreBexMenuItemPosData>(orderItem.PosData);


            if (posData.DefaultSizeRecord != null)
            {
                return GetMnemonicCode(posData.DefaultSizeRecord.Description, padLength);
            }
            return null;
        }

        /// <summary>
        /// Keeps selection order and drops options that yield no code.
        /// </summary>
        private static List<string> GetModifiersMnemonicCode(string ModifierName, ProductChoice orderItem, IEnumerable<OptionChoice> OptionChoices, int padLength = 2)
        {
            var modifiersInGroup = GetOptionsForType(ModifierName, orderItem, OptionChoices);
            var modifierMnemonicCodes = modifiersInGroup.Select(modifierdata => GetModifierMnemonicCode(modifierdata, padLength)).OfType<string>();


            return modifierMnemonicCodes.ToList();
        }

        /// <summary>
        /// Returns null when the option has no PosData or nothing to derive a code from. A default
        /// modifier contributes no base code, but extra quantity and Add still append "+" blocks.
        /// For example, width 2, code "PE" and quantity 2, not default, give "PE  +P".
        /// </summary>
        private static string GetModifierMnemonicCode(OptionChoice modifier, int padLength = 2)
        {
            if (string.IsNullOrEmpty(modifier?.PosData))
            {
                return null;
            }

            var modifierPosData = JsonSerializer.Deserialize<SyreBexModifierPosData>(modifier.PosData);
            var cheese = modifierPosData.GetValueToDeriveMnemonicCodeFrom();

            if (cheese == null) return null;
            var response = GetMnemonicCode(cheese, padLength);

            var topping = response;

            if (modifierPosData.ModifierRecord != null && modifierPosData.ModifierRecord.Any(t => t.ModifierGroupId == modifier.OptionGroupId && t.ModifierId == modifier.ItemId && t.IsDefault == true))
            {
                topping = null;
            }

            // Adds one "+" block per unit beyond the first, so quantity 0 or 1 adds none. At width
            // 4 no spacer is needed; at width 2 the two spaces finish the previous 4-character
            // block. Substring cuts "+PEPP" to "+PEP".
            for (var addedQty = 1; addedQty < modifier.Quantity; addedQty++)
            {
                topping = topping + (padLength == 4 ? "" : "  ") + ("+" + response).Substring(0, padLength);
            }

            if (modifier.ModifierCodeSelection?.Behavior == ModifierCodeBehavior.Add)
            {
                topping = topping + (padLength == 4 ? "" : "  ") + ("+" + response).Substring(0, padLength);
            }
            else if (modifier.ModifierCodeSelection?.Behavior == ModifierCodeBehavior.Remove)
            {
                // Remove replaces everything built so far with a single "-" block.
                topping = (padLength == 4 ? "" : "  ") + ("-" + response).Substring(0, padLength);
            }
            else if (modifier.ModifierCodeSelection?.ModifierCodePosData != null && modifier.ModifierCodeSelection?.Behavior == ModifierCodeBehavior.Regular)
            {
                // A regular modifier code adds its own code, separated by two spaces only when a
                // topping code already exists.
                var modCodePosData = JsonSerializer.Deserialize<SyreBexModifierPosData>(modifier.ModifierCodeSelection.ModifierCodePosData);
                var modifierCode = modCodePosData.GetValueToDeriveMnemonicCodeFrom();
                if (modifierCode != null)
                {
                    var newMod = GetMnemonicCode(modifierCode, padLength);
                    topping = topping + (topping == null ? "" : "  ") + newMod;
                }
            }

            return topping;
        }

        /// <summary>
        /// Returns null when the payment has no tender info or no card info.
        /// </summary>
        private static CardInfo? GetCardInfo(OrderPayment payment)
        {
            var cardInfo = payment.TenderInfo?.CardInfo;
            return cardInfo;
        }

        /// <summary>
        /// Builds "masked number|month plus four-digit year|two-digit year|" and encrypts it with
        /// RSA PKCS#1 v1.5. If the month renders as "07" and the year as "27", the plain text is
        /// "&lt;masked&gt;|072027|27|". pubKey must be base64 of a DER SubjectPublicKeyInfo;
        /// otherwise FormatException or CryptographicException is thrown.
        /// </summary>
        private static string GetEncryptedPaymentData(string pubKey, CardInfo cardInfo)
        {
            byte[] publicKeyBytes = Convert.FromBase64String(pubKey);

            var rsa = RSA.Create();

            rsa.ImportSubjectPublicKeyInfo(publicKeyBytes, out _);

            // card number, expiry month, expiry year (YYYY), expiry year (YY)
            var maskedCardNumber = cardInfo.MaskedCardNumber;
            var expiryMonth = cardInfo.ExpirationMonth;
            // The four-digit year is formed by prefixing "20" to the stored year.
            var expiryYearFourDigits = $"20{cardInfo.ExpirationYear}";
            var expiryYear = cardInfo.ExpirationYear;
            var paymentData = $"{maskedCardNumber}|{expiryMonth}{expiryYearFourDigits}|{expiryYear}|";

            byte[] dataToEncrypt = Encoding.UTF8.GetBytes(paymentData);

            byte[] encryptedData = rsa.Encrypt(dataToEncrypt, RSAEncryptionPadding.Pkcs1);

            var base64String = Convert.ToBase64String(encryptedData);
            var cleanBase64String = base64String.Replace("\n", "").Replace("\r", "");

            return cleanBase64String;
        }


        /// <summary>
        /// Reuses the order element and items built earlier for pricing under a version "2.5"
        /// header. Payments without card info are dropped, and the customer is derived from
        /// identity and payment totals.
        /// </summary>
        public static VallaRenAddOrder MapAddOrderCart(string UnitId, VallaRenOrderElement order,
           VallaRenOrderDigSignatureElement digSignature, List<VallaRenOrderItemElement> items, IEnumerable<OrderPayment> payments, OrderIdentity identity, string pubKey)
        {
            var payment = MapPayments(payments, pubKey);
            var customer = MapCustomer(order, identity, payments);
            var addOrder = new VallaRenAddOrder
            {
                Header = new VallaRenHeaderElement
                {
                    Version = "2.5",
                    UnitId = UnitId
                },
                Order = order,
                DigSignature = digSignature,
                Items = items,
                Payment = payment,
                Customer = customer
            };
            return addOrder;
        }
        /// <summary>
        /// Produces the same content as MapAddOrderCart, wrapped in an update request.
        /// </summary>
        public static VallaRenUpdateOrder MapUpdateOrder(string UnitId, VallaRenOrderElement order,
    VallaRenOrderDigSignatureElement digSignature, List<VallaRenOrderItemElement> items, IEnumerable<OrderPayment> payments, OrderIdentity identity, string pubKey)
        {
            var payment = MapPayments(payments, pubKey);
            var customer = MapCustomer(order, identity, payments);
            var updateOrder = new VallaRenUpdateOrder
            {
                Header = new VallaRenHeaderElement
                {
                    Version = "2.5",
                    UnitId = UnitId
                },
                Order = order,
                DigSignature = digSignature,
                Items = items,
                Payment = payment,
                Customer = customer
            };
            return updateOrder;
        }
        /// <summary>
        /// identity must not be null, because TableTent is read from it directly. The name comes
        /// from CustomerIdentityMapper, with "Guest" for either blank part. PatronGUID is copied so
        /// the customer links to the order. TotVal sums PreTipTotal and counts null payments as 0.
        /// Lupdate is the UTC date in yyyyMMdd format.
        /// </summary>
        private static VallaRenOrderCustomerElement MapCustomer(VallaRenOrderElement order, OrderIdentity identity, IEnumerable<OrderPayment> payments)
        {

            var tableTent = identity.TableTent;
            var mapping = identity.TableTentFieldMapping;
            var mapped = CustomerIdentityMapper.MapCustomerIdentity(identity.Name, tableTent, mapping !, false, false);
            var customer = new VallaRenOrderCustomerElement()
            {
                PatronGUID = order.PatronGUID,

                Fname = string.IsNullOrWhiteSpace(mapped?.FirstName) ? "Guest" : mapped.FirstName,
                Lname = string.IsNullOrWhiteSpace(mapped?.LastName) ? "Guest" : mapped.LastName,
                HomePhone = string.IsNullOrWhiteSpace(identity?.Phone) ? "9999999999" : identity.Phone,
                Addr1 = "100 Sample St",
                City = "Springfield",
                State = "Florida",
                Zip = "00000",
                Occasion = "1",
                TotVal = payments.Sum(z => z?.PreTipTotal ?? 0).ToString(),
                LupdateBy = "0",
                Lupdate = DateTime.UtcNow.ToString("yyyyMMdd")
            };
            return customer;
        }
        /// <summary>
        /// Converts cents to a two-decimal string, so 1234 gives "12.34" and 5 gives "0.05".
        /// </summary>
        private static string MapCentsToPriceString(int price)
        {
            return ((decimal)price / 100).ToString("0.00");
        }
        /// <summary>
        /// Maps four named networks to one letter each; every other value, including Unspecified,
        /// gives "U".
        /// </summary>
        private static string MapCardNetwork(CardInfo.Types.CardNetworkType cardNetworkType)
        {
            switch (cardNetworkType)
            {
                case CardInfo.Types.CardNetworkType.Amex:
                    return "A";
                case CardInfo.Types.CardNetworkType.Discover:
                    return "D";
                case CardInfo.Types.CardNetworkType.Mastercard:
                    return "M";
                case CardInfo.Types.CardNetworkType.Visa:
                    return "V";
                default:
                    return "U";
            }
        }
        private static List<VallaRenOrderPaymentElement> MapPayments(IEnumerable<OrderPayment> payments, string pubKey)
        {

            // OfType drops the nulls returned for payments without card info, so the list can be
            // shorter than the input.
            var result = payments.Select((x, index) => MapPayment(x, index == 0, pubKey)).OfType<VallaRenOrderPaymentElement>();

            return result.ToList();

        }
        /// <summary>
        /// Returns null for a null payment or one without card info. Amount is PreTipTotal and Tip
        /// is kept separate. TransTime is HHmmss from the protobuf timestamp, which ToDateTime
        /// returns in UTC. AvailBalance is "-1" when no balance is present.
        /// </summary>
        private static VallaRenOrderPaymentElement MapPayment(OrderPayment firstPayment, bool includeTip, string pubKey)
        {
            var cardInfo = firstPayment != null ? GetCardInfo(firstPayment) : null;

            if (cardInfo == null)
            {
                return null;
            }

            VallaRenOrderPaymentElement payment = new VallaRenOrderPaymentElement()
            {
                CardType = "C",
                CardVendor = MapCardNetwork(cardInfo?.CardNetwork ?? CardInfo.Types.CardNetworkType.Unspecified),
                Authorized = "Y",
                EncryptType = "4"  // As defined by RSA encryption of the encrypt data section for all payment types
            };

            if (cardInfo is not null)
            {
                var encryptedPaymentData = GetEncryptedPaymentData(pubKey, cardInfo);
                payment.PaymentData = encryptedPaymentData;

                payment.AuthCode = cardInfo.ProcessorAuthCode;
                payment.TransID = firstPayment.TransactionId;
                payment.TransDate = null;
                payment.TransTime = firstPayment.PaymentTransactionTime?.ToDateTime().ToString("HHmmss");
                payment.AvailBalance = cardInfo.AvailableBalance.HasValue ? cardInfo.AvailableBalance.ToString() : "-1";
            }

            payment.Amount = (firstPayment?.PreTipTotal ?? 0).ToString();
            payment.Tip = firstPayment.Tip.ToString();

            return payment;
        }
        /// <summary>
        /// Sums only the positive values, so "-1" entries and zeros add nothing. Tax1 "-1" and Tax2
        /// "250", with the rest "0", give 250. Null strings convert to 0, and non-numeric text
        /// throws FormatException.
        /// </summary>
        public static int CalculateTax(string Tax1, string Tax2, string Tax3, string Tax4, string Tax5, string Tax6)
        {
            return (Convert.ToInt32(Tax1) > 0 ? Convert.ToInt32(Tax1) : 0) +
                (Convert.ToInt32(Tax2) > 0 ? Convert.ToInt32(Tax2) : 0) +
                (Convert.ToInt32(Tax3) > 0 ? Convert.ToInt32(Tax3) : 0) +
                (Convert.ToInt32(Tax4) > 0 ? Convert.ToInt32(Tax4) : 0) +
                (Convert.ToInt32(Tax5) > 0 ? Convert.ToInt32(Tax5) : 0) +
                (Convert.ToInt32(Tax6) > 0 ? Convert.ToInt32(Tax6) : 0);
        }

        /// <summary>
        /// Encodes UTF-8 bytes as base64; Base64Decode reverses it.
        /// </summary>
        public static string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return Convert.ToBase64String(plainTextBytes);
        }

        public static string Base64Decode(string base64EncodedData)
        {
            var base64EncodedBytes = System.Convert.FromBase64String(base64EncodedData);
            return System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
        }

        /// <summary>
        /// Builds a version "1.0" status request with status "c" for the given ticket GUID, stamped
        /// with the UTC hour and minute in HHmm format.
        /// </summary>
        public static VallaRenUpdateOrderStatus MapOrderStatus(string unitId, string orderId)
        {
            var orderStatus = new VallaRenUpdateOrderStatus
            {
                Header = new VallaRenHeaderElement
                {
                    Version = "1.0",
                    UnitId = unitId
                },
                OrderStatus = new Pos.VallaRen.Core.Models.VallaRenUpdateOrderStatusElement
                {
                    TicketGUID = orderId,
                    Status = "c",
                    CSR = "kskusr",
                    Time = DateTime.UtcNow.ToString("HHmm")
                }
            };
            return orderStatus;
        }
        /// <summary>
        /// Wraps the ticket GUID in a version "1.0" get-order request.
        /// </summary>
        public static VallaRenGetOrder MapOrderID(string unitId, string orderId)
        {
            var getOrder = new VallaRenGetOrder
            {
                Header = new VallaRenHeaderElement
                {
                    Version = "1.0",
                    UnitId = unitId
                },
                Order = new Pos.VallaRen.Core.Models.VallaRenOrderGUIDElement
                {
                    TicketGUID = orderId,
                }
            };
            return getOrder;
        }
        /// <summary>
        /// Yields a removal code only for an option marked default in its ModifierRecord for the
        /// same group and item; every other option gives null. At width 4, "PEPP" becomes "-PEP";
        /// at width 2, "PE" becomes "  -P".
        /// </summary>
        private static string GetNegativeModifierMnemonicCode(OptionChoice modifier, int padLength = 2)
        {
            if (string.IsNullOrEmpty(modifier?.PosData))
            {
                return null;
            }

            var modifierPosData = JsonSerializer.Deserialize<SyreBexModifierPosData>(modifier.PosData);
            var cheese = modifierPosData.GetValueToDeriveMnemonicCodeFrom();

            if (cheese == null) return null;
            var response = GetMnemonicCode(cheese, padLength);


            string topping = null;

            if (modifierPosData.ModifierRecord != null && modifierPosData.ModifierRecord.Any(t => t.ModifierGroupId == modifier.OptionGroupId && t.ModifierId == modifier.ItemId && t.IsDefault == true))
            {
                topping = (padLength == 4 ? "" : "  ") + ("-" + response).Substring(0, padLength);
            }

            return topping;
        }
    }
}
