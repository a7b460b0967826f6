/*
 * Builds a Simphony-style MulesoftOrderRequest from a POS order, its discounts and an integration
 * configuration. SimphonyCart is the entry point: it stores the configured price sequence in a
 * per-thread field, resolves the definition sequences, builds the header, and then maps items
 * along three paths. Plain order items become menu items. Combo selections become combo meals.
 * Order items whose PosData JSON array carries a MenuItemRef are grouped into combo meals, and any
 * unmatched parts are added back as menu items. PriceSeq must be set before any MapItem,
 * MapComboItem or MapItemCondiments call, because each of them copies it into its result.
 */
using Newtonsoft.Json;
using Pos.Common.Models;
using Pos.Common.Services;
using Pos.Mulesoft.Core.Models.OrderRequestResponse;
using Pos.Sdk.Protos;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pos.Mulesoft.Core.Models.Mappers
{
	public static class MulesoftOrderMapper
	{
		/// <summary>
		/// Each thread has its own copy. SimphonyCart sets it and the mapping helpers read it, so
		/// on a thread where SimphonyCart has not run, the helpers stamp the int default of 0.
		/// </summary>
		[ThreadStatic]
		private static int PriceSeq;
		/// <summary>
		/// Used when the configured DefinitionSequence is zero or negative.
		/// </summary>
		private const int DefaultDefinitionSequence = 1;

		public static MulesoftOrderRequest SimphonyCart(PosOrder order, IEnumerable<OrderDiscount> discounts, MulesoftIntegrationConfiguration simphonyConfig, string sessionId, Pos.Sdk.Protos.OrderIdentity identity, string idempotencyId)
		{
			// Must run before the mapping calls below, since every item and condiment built by
			// them takes PriceSeq.
			PriceSeq = simphonyConfig.PriceSequence;
			OrderTypeDefinition definition = ResolveOrderTypeDefinition(simphonyConfig, order.ExternalOrderType);
			Header header = CreateOrderHeader(simphonyConfig, order.ExternalOrderType, sessionId, identity, idempotencyId);
			// CreateOrderItems skips order items whose parsed PosData has a MenuItemRef, and
			// CreateOrderComboFromItems handles only those, so each order item goes through
			// exactly one of the two paths.
			List<SimphonyMenuItem> menuItems = CreateOrderItems(order.Items, definition);
			List<SimphonyComboMeals> comboMeals = CreateOrderComboItems(order.ComboSelections, definition);
			var comboFromItems = CreateOrderComboFromItems(order.Items, definition);
			List<SimphonyComboMeals> combosFromItems = comboFromItems.Combos;
			List<SimphonyMenuItem> orphans = comboFromItems.Orphans;
			comboMeals.AddRange(combosFromItems);
			// Components that could not be matched to a combo choice are appended after the plain
			// items.
			menuItems.AddRange(orphans);
			List<SimphonyCheckDiscount> checkDiscounts = CreateOrderDiscount(discounts);
			// Tenders are sent empty here. SimphonyMapPayment builds a tender separately and is
			// not called by this method.
			List<SimphonyCheckTender> tenders = new List<SimphonyCheckTender>();

			return new MulesoftOrderRequest
			{
				Header = header,
				MenuItems = menuItems,
				ComboMeals = comboMeals,
				Discounts = checkDiscounts,
				Tenders = tenders
			};
		}

		/// <summary>
		/// Returns a pair of requested and fallback sequences. The fallback is DefinitionSequence
		/// when it is positive, otherwise 1. For example, with DefinitionSequence 0 and map
		/// {"2":3}, order type "2" gives (3,1), while "5" or a mapped value of 0 gives (1,1).
		/// Malformed JSON or disabled mapping also gives (fallback, fallback).
		/// </summary>
		internal static OrderTypeDefinition ResolveOrderTypeDefinition(MulesoftIntegrationConfiguration config, string externalOrderType)
		{
			int fallback = config.DefinitionSequence > 0 ? config.DefinitionSequence : DefaultDefinitionSequence;

			if (!config.EnableOrderTypeDefinitionMapping || string.IsNullOrWhiteSpace(config.OrderTypeDefinitionMap))
			{
				return new OrderTypeDefinition(fallback, fallback);
			}

			try
			{
				var map = JsonConvert.DeserializeObject<Dictionary<string, int>>(config.OrderTypeDefinitionMap);
				// A null order type is looked up as the empty string. A JSON literal null yields a
				// null map, which this check sends to the fallback.
				int requested = map != null && map.TryGetValue(externalOrderType ?? string.Empty, out int val) && val > 0
					? val
					: fallback;
				return new OrderTypeDefinition(requested, fallback);
			}
			catch (JsonException)
			{
				return new OrderTypeDefinition(fallback, fallback);
			}
		}

		/// <summary>
		/// Flat is divided by 100 into an amount, so 250 becomes 2.5. When Flat is zero or
		/// negative, Percent is divided by 10000 into a fraction, so 1500 becomes 0.15. Total
		/// therefore holds either kind of value. DiscountId goes through int.Parse, which throws on
		/// non-numeric text.
		/// </summary>
		private static List<SimphonyCheckDiscount> CreateOrderDiscount(IEnumerable<OrderDiscount> discounts)
		{
			List<SimphonyCheckDiscount> checkDiscounts = new List<SimphonyCheckDiscount>();
			
			foreach(OrderDiscount discount in  discounts)
			{
				SimphonyCheckDiscount checkDiscount = new SimphonyCheckDiscount
				{
					DiscountId = int.Parse(discount.DiscountId),
					Name = discount.Name,
					Total = (discount.Flat > 0 ? (double)discount.Flat / 100 : (double)((decimal)discount.Percent / 10000)),
				};
				
				checkDiscounts.Add(checkDiscount);
			}
			
			return checkDiscounts.ToList();
		}

		/// <summary>
		/// Fields are filled only when a tender id is present; otherwise a default tender is
		/// returned and tip is not read. Cent values are divided by 100, so a tip of 150 becomes
		/// 1.50 and a pre-tip total of 1299 becomes 12.99. Convert.ToInt32 throws on a non-numeric
		/// tender.
		/// </summary>
		public static SimphonyCheckTender SimphonyMapPayment(OrderPayment payment, OrderTip tip)
		{
			SimphonyCheckTender simphonyTender = new SimphonyCheckTender();
			
			if (!string.IsNullOrEmpty(payment.Tender))
			{
				simphonyTender.TenderId = System.Convert.ToInt32(payment.Tender);
				simphonyTender.ChargedTipTotal = (decimal)tip.Amount /100;
				simphonyTender.Total = (decimal)payment.PreTipTotal /100;
			}
				
			return simphonyTender;
		}

		/// <summary>
		/// Each selection becomes one combo meal whose ComboItem id is the selection's PosData
		/// parsed as an integer. The first component with an item selection becomes MainItem and
		/// later ones become SideItems. Quantities multiply, so a combo quantity of 2 times a
		/// selection quantity of 3 gives 6.
		/// </summary>
		private static List<SimphonyComboMeals> CreateOrderComboItems(Google.Protobuf.Collections.RepeatedField<ComboSelection> items, OrderTypeDefinition definition)
		{
			List<SimphonyComboMeals> comboMeals = new List<SimphonyComboMeals>();

			foreach (ComboSelection combo in items)
			{
				SimphonyComboMeals newComboMeal = MapComboMealId(combo.ComboId);

				// MapComboMealId and MapComboItem always return an object or throw, so these null
				// checks always pass.
				if (newComboMeal != null)
				{
					SimphonyMenuItem comboItem = MapComboItem(combo.PosData, combo.Quantity, definition.Fallback);

					if (comboItem != null)
					{
						newComboMeal.SideItems = new List<SimphonyMenuItem>();
						newComboMeal.ComboItem = comboItem;

						foreach (var component in combo.ComoboComponentSelection)
						{
							if (component.ItemSelection != null)
							{
								if (newComboMeal?.MainItem == null)
								{
									SimphonyMenuItem mainItem = MapItem(component.ItemSelection.ItemId, combo.Quantity * component.ItemSelection.Quantity, component.ItemSelection.SpecialRequests, definition.For(component.ItemSelection.PosData));
									
									if (mainItem != null)
									{
										foreach (var option in component.ItemSelection.OptionChoices)
										{
											// These options are not condiments. Their ItemId has
											// the form "<MenuItemId>-<n>" and n becomes the item's
											// definition sequence, so for item 1001 the id
											// "1001-2" sets it to 2.
											if (option.OptionGroupId.StartsWith("IV-"))
											{
												mainItem.DefinitionSequence = (int)System.Convert.ToInt64(option.ItemId.Replace($"{mainItem.MenuItemId}-", ""));
											}
											else {
												// MapItemCondiments multiplies this quantity by the
												// option's own Quantity as well.
												SimphonyCondiment condiment = MapItemCondiments(option, combo.Quantity * component.ItemSelection.Quantity, definition.For(option.PosData));
												mainItem.Condiments?.Add(condiment);
											}

										}
									}

									newComboMeal.MainItem = mainItem;
								}
								else
								{
									SimphonyMenuItem sideItem = MapItem(component.ItemSelection.ItemId, combo.Quantity * component.ItemSelection.Quantity, component.ItemSelection.SpecialRequests, definition.For(component.ItemSelection.PosData));

									if (sideItem != null)
									{
										foreach (var option in component.ItemSelection.OptionChoices)
										{
											if (option.OptionGroupId.StartsWith("IV-"))
											{
												sideItem.DefinitionSequence = (int)System.Convert.ToInt64(option.ItemId.Replace($"{sideItem.MenuItemId}-", ""));
											}
											else
											{
												SimphonyCondiment condiment = MapItemCondiments(option, combo.Quantity * component.ItemSelection.Quantity, definition.For(option.PosData));
												sideItem.Condiments?.Add(condiment);
											}

										}
									}

									newComboMeal.SideItems.Add(sideItem);
								}
							}
						}
					}
					comboMeals.Add(newComboMeal);
				}
			}

			return comboMeals.ToList();
		}

		/// <summary>
		/// Handles only order items whose PosData parses to an array with a MenuItemRef. Each
		/// flattened component is matched to the first PosData entry listing its id among
		/// ComboComponentChoices. Matches are grouped into one meal per MenuItemRef, where the
		/// first match is the main item and later matches are sides. Components with no match are
		/// returned as orphans.
		/// </summary>
		private static (List<SimphonyComboMeals> Combos, List<SimphonyMenuItem> Orphans) CreateOrderComboFromItems(
			Google.Protobuf.Collections.RepeatedField<ProductChoice> items, OrderTypeDefinition definition)
		{
			List<SimphonyComboMeals> comboMeals = new List<SimphonyComboMeals>();
			List<SimphonyMenuItem> orphanItems = new List<SimphonyMenuItem>();

			foreach (ProductChoice item in items)
			{
				List<SimphonyPosData> posDataList = ParsePosData(item.PosData);
				if (posDataList == null || !posDataList.Any(p => !string.IsNullOrEmpty(p.MenuItemRef)))
				{
					continue;
				}

				// Created per order item, so the same MenuItemRef in two order items yields two
				// separate meals. Keys compare case-insensitively.
				Dictionary<string, SimphonyComboMeals> mealByItemRef = new Dictionary<string, SimphonyComboMeals>(System.StringComparer.OrdinalIgnoreCase);

				foreach (var component in CreateComboComponents(item, definition))
				{
					SimphonyMenuItem simphonyItem = component.Item;
					string id = component.Id;

					SimphonyPosData matchingPosData = posDataList.FirstOrDefault(p => HasComboChoice(p, id));
					if (matchingPosData != null)
					{
						if (!mealByItemRef.TryGetValue(matchingPosData.MenuItemRef, out SimphonyComboMeals meal))
						{
							// Both ComboMealId and MenuItemRef must be numeric text here. The
							// combo item uses the order item's quantity and the fallback
							// definition sequence.
							meal = new SimphonyComboMeals
							{
								ComboMealId = System.Convert.ToInt32(matchingPosData.ComboMealId),
								ComboItem = MapComboItem(matchingPosData.MenuItemRef, item.Quantity, definition.Fallback),
								SideItems = new List<SimphonyMenuItem>(),
							};
							mealByItemRef[matchingPosData.MenuItemRef] = meal;
						}

						if (meal.MainItem == null)
						{
							meal.MainItem = simphonyItem;
						}
						else
						{
							meal.SideItems.Add(simphonyItem);
						}
					}
					else
					{
						orphanItems.Add(simphonyItem);
					}
				}

				comboMeals.AddRange(mealByItemRef.Values);
			}

			return (comboMeals, orphanItems);
		}

		/// <summary>
		/// Returns false when there is no MenuItemRef or when ComboComponentChoices is null.
		/// </summary>
		private static bool HasComboChoice(SimphonyPosData p, string idStr)
		{
			return !string.IsNullOrEmpty(p.MenuItemRef) && (p.ComboComponentChoices?.Any(c => string.Equals(c, idStr, System.StringComparison.OrdinalIgnoreCase)) ?? false);
		}

		/// <summary>
		/// Returns each mapped menu item paired with its ItemId minus "mod-", which
		/// CreateOrderComboFromItems matches against PosData choices. For nested options it
		/// branches exactly like CreateOrderItems; the other cases differ.
		/// </summary>
		private static List<(SimphonyMenuItem Item, string Id)> CreateComboComponents(ProductChoice item, OrderTypeDefinition definition)
		{
			List<(SimphonyMenuItem Item, string Id)> flatItemModList = new List<(SimphonyMenuItem, string)>();
			if (item.OptionChoices.Any(t => t.NestedChoices.Any()))
			{
				// A parent whose stripped id is a GUID is only a grouping, so each of its children
				// becomes an item. Otherwise the parent becomes an item and its children become
				// condiments. With an item quantity of 2 and an option quantity of 3, the item
				// gets 6 and each condiment gets its own quantity times 6.
				foreach (OptionChoice option in GetSecondLastLevelChoices(item.OptionChoices))
				{
					string Id = option.ItemId.Replace("mod-", "");
					if (System.Guid.TryParse(Id, out Guid GuidId))
					{
						foreach (OptionChoice option1 in option.NestedChoices)
						{
							SimphonyMenuItem newItem1 = MapItem(option1.ItemId, (item.Quantity * option.Quantity), string.Empty, definition.For(option1.PosData));
							flatItemModList.Add((newItem1, option1.ItemId.Replace("mod-", "")));
						}
					}
					else
					{
						SimphonyMenuItem newItem = MapItem(option.ItemId, (item.Quantity * option.Quantity), string.Empty, definition.For(option.PosData));
						foreach (OptionChoice option1 in option.NestedChoices)
						{
							SimphonyCondiment condiment1 = MapItemCondiments(option1, (item.Quantity * option.Quantity), definition.For(option1.PosData));
							newItem.Condiments?.Add(condiment1);
						}

						flatItemModList.Add((newItem, Id));
					}
				}

				// Top-level options without children become items unless their stripped id is a
				// GUID.
				foreach (OptionChoice option in item.OptionChoices.Where(t => !t.NestedChoices.Any()))
				{
					string Id = option.ItemId.Replace("mod-", "");
					if (!System.Guid.TryParse(Id, out Guid GuidId))
					{
						var dist = MapItem(option.ItemId, item.Quantity * option.Quantity, string.Empty, definition.For(option.PosData));
						flatItemModList.Add((dist, Id));
					}
				}

				// The product itself is added only when its stripped id is not a GUID.
				var id = item.ItemId.Replace("mod-", "");
				if (!System.Guid.TryParse(id, out Guid guidId))
				{
					SimphonyMenuItem simphonyMenuItem = MapItem(item.ItemId, item.Quantity, string.Empty, definition.For(item.PosData));
					flatItemModList.Add((simphonyMenuItem, id));
				}
			}
			else if (System.Guid.TryParse(item.ItemId, out Guid GuidId))
			{
				foreach (OptionChoice option in item.OptionChoices)
				{
					SimphonyMenuItem newItem = MapItem(option.ItemId, item.Quantity * option.Quantity, string.Empty, definition.For(option.PosData));
					flatItemModList.Add((newItem, option.ItemId.Replace("mod-", "")));
				}
			}
			else
			{
				// Plain product: options become condiments, except "IV-" options, which set the
				// definition sequence.
				SimphonyMenuItem productItem = MapItem(item.ItemId, item.Quantity, item.SpecialRequests, definition.For(item.PosData));
				foreach (OptionChoice option in item.OptionChoices)
				{
					if (option.OptionGroupId.StartsWith("IV-"))
					{
						productItem.DefinitionSequence = (int)System.Convert.ToInt64(option.ItemId.Replace($"{productItem.MenuItemId}-", ""));
					}
					else
					{
						SimphonyCondiment condiment = MapItemCondiments(option, item.Quantity, definition.For(option.PosData));
						productItem.Condiments?.Add(condiment);
					}

				}

				flatItemModList.Add((productItem, item.ItemId.Replace("mod-", "")));
			}

			return flatItemModList;
		}

		/// <summary>
		/// Returns a list only for a JSON array. Blank text, objects such as "{}", and JSON that
		/// fails to parse all give null, so those items are treated as having no combo reference.
		/// </summary>
		private static List<SimphonyPosData> ParsePosData(string json)
		{
			if (string.IsNullOrWhiteSpace(json))
			{
				return null;
			}

			string trimmed = json.Trim();

			try
			{
				if (trimmed.StartsWith("["))
				{
					return JsonConvert.DeserializeObject<List<SimphonyPosData>>(trimmed);
				}
			}
			catch
			{
				// ignore
			}

			return null;
		}

		/// <summary>
		/// Convert.ToInt64 throws on non-numeric text, so this never returns null.
		/// </summary>
		private static SimphonyComboMeals MapComboMealId(string ExternalPosId)
		{
			SimphonyComboMeals meal = new SimphonyComboMeals
			{
				ComboMealId = (int)System.Convert.ToInt64(ExternalPosId)
			};

			return meal;
		}

		private static List<SimphonyMenuItem> CreateOrderItems(Google.Protobuf.Collections.RepeatedField<ProductChoice> items , OrderTypeDefinition definition)
		{
			List<SimphonyMenuItem> simphonyCheckItems = new List<SimphonyMenuItem>();

			foreach(ProductChoice item in items)
			{
				List<SimphonyPosData> posDataList = ParsePosData(item.PosData);
				if (posDataList != null && posDataList.Any(p => !string.IsNullOrEmpty(p.MenuItemRef)))
				{
					continue;
				}

				// Same nested-option handling as CreateComboComponents, but keeping only the menu
				// items.
				if (item.OptionChoices.Any(t=> t.NestedChoices.Any()))
				{
					List<OptionChoice> flatItemModList = GetSecondLastLevelChoices(item.OptionChoices);
					foreach (OptionChoice option in flatItemModList)
					{
						string Id = option.ItemId.Replace("mod-", "");
						if (System.Guid.TryParse(Id, out Guid comboGuid))
						{
							foreach (OptionChoice option1 in option.NestedChoices)
							{
								SimphonyMenuItem newItem1 = MapItem(option1.ItemId, (item.Quantity * option.Quantity), string.Empty, definition.For(option1.PosData));
								simphonyCheckItems.Add(newItem1);
							}
						}
						else
						{
							SimphonyMenuItem newItem = MapItem(option.ItemId, (item.Quantity * option.Quantity), string.Empty, definition.For(option.PosData));
							foreach (OptionChoice option1 in option.NestedChoices)
							{
								SimphonyCondiment condiment1 = MapItemCondiments(option1, (item.Quantity * option.Quantity), definition.For(option1.PosData));
								newItem.Condiments?.Add(condiment1);
							}

							simphonyCheckItems.Add(newItem);
						}
					}

					foreach (OptionChoice option in item.OptionChoices.Where(t => !t.NestedChoices.Any()))
					{
						string Id = option.ItemId.Replace("mod-", "");
						if (!System.Guid.TryParse(Id, out Guid comboGuid))
						{
							var dist = MapItem(option.ItemId, item.Quantity * option.Quantity, string.Empty, definition.For(option.PosData));
							simphonyCheckItems.Add(dist);
						}
					}

					if (!System.Guid.TryParse(item.ItemId.Replace("mod-", ""), out Guid comboGuid1))
					{
						var item1 = MapItem(item.ItemId, item.Quantity, string.Empty, definition.For(item.PosData));
						simphonyCheckItems.Add(item1);
					}
				}
				else
				{
					// Detect: PosData is absent or empty → this mod IS the menu item.
					bool hasEmptyPosData = string.IsNullOrWhiteSpace(item.PosData) || item.PosData.Trim() == "{}";
					// Only "{}" after trimming counts as empty here, so "{ }" takes the product
					// branch below.
					if (hasEmptyPosData)
					{
						foreach (OptionChoice option in item.OptionChoices)
						{
							SimphonyMenuItem flatItem = MapItem(option.ItemId, item.Quantity * option.Quantity, string.Empty, definition.For(option.PosData));
							simphonyCheckItems.Add(flatItem);
						}
					}
					else
					{
						// The product keeps its special requests as reference text. Condiment
						// quantities come from each option's Quantity times the item quantity.
						SimphonyMenuItem productItem = MapItem(item.ItemId, item.Quantity, item.SpecialRequests, definition.For(item.PosData));
						foreach (OptionChoice optionChoice in item.OptionChoices)
						{
							if (optionChoice.OptionGroupId.StartsWith("IV-"))
							{
								var numberStr = $"{productItem.MenuItemId}-";
								productItem.DefinitionSequence = (int)System.Convert.ToInt64(optionChoice.ItemId.Replace(numberStr, ""));
							}
							else
							{
								SimphonyCondiment condiment = MapItemCondiments(optionChoice, item.Quantity, definition.For(optionChoice.PosData));
								productItem.Condiments?.Add(condiment);
							}

						}

						simphonyCheckItems.Add(productItem);
					}
				}
			}

			return simphonyCheckItems.ToList();
		}

		/// <summary>
		/// Collects choices whose children are all leaves, recursing wherever a child still has
		/// children. For A -&gt; B -&gt; C, it returns B. If A has a leaf child B and a child D
		/// with leaf children, it returns D and not B.
		/// </summary>
		private static List<OptionChoice> GetSecondLastLevelChoices(Google.Protobuf.Collections.RepeatedField<OptionChoice> choices)
		{
			var result = new List<OptionChoice>();

			foreach (var choice in choices)
			{
				if (choice.NestedChoices != null && choice.NestedChoices.Any())
				{
					if (choice.NestedChoices.All(c => c.NestedChoices == null || c.NestedChoices.Count == 0))
					{
						result.Add(choice);
					}
					else
					{
						// Recurse to find deeper nodes
						result.AddRange(GetSecondLastLevelChoices(choice.NestedChoices));
					}
				}
			}

			return result;
		}

		/// <summary>
		/// CondimentId is the option id without "mod-". Quantity is the option quantity times
		/// itemQty. A prefix is attached only when a modifier code was selected.
		/// </summary>
		private static SimphonyCondiment MapItemCondiments(OptionChoice optionChoice, int itemQty, int definitionSeq)
		{
			SimphonyCondiment condiment = new SimphonyCondiment()
			{
				CondimentId = (int)System.Convert.ToInt64(optionChoice.ItemId.Replace("mod-", "")),
				Quantity = optionChoice.Quantity * itemQty,
				DefinitionSequence = definitionSeq,
				PriceSequence = PriceSeq,
				Prefixes = optionChoice.ModifierCodeSelection != null ? new List<Prefixes> { new Prefixes { PrefixId = System.Convert.ToInt32(optionChoice.ModifierCodeSelection?.ModifierCodeId) } } : null,
			};

			return condiment;
		}

		/// <summary>
		/// Strips "mod-" and narrows the parsed Int64 to int; non-numeric ids throw. Fresh
		/// Condiments and ItemDiscounts lists mean the callers' ?.Add always adds.
		/// </summary>
		private static SimphonyMenuItem MapItem(string ExternalPosId, double Quantity, string specialRequests, int definitionSeq)
		{
			SimphonyMenuItem newItem = new SimphonyMenuItem()
			{
				MenuItemId = (int)System.Convert.ToInt64(ExternalPosId.Replace("mod-", "")),
				Quantity = Quantity,
				DefinitionSequence = definitionSeq,
				PriceSequence = PriceSeq,
				ReferenceText = specialRequests,
				Condiments = new List<SimphonyCondiment>(),
				ItemDiscounts = new List<SimphonyCheckDiscount>()
			};

			return newItem;
		}

		/// <summary>
		/// Unlike MapItem, it does not strip "mod-" and always leaves ReferenceText empty.
		/// </summary>
		private static SimphonyMenuItem MapComboItem(string ExternalPosId, double Quantity, int definitionSeq)
		{
			SimphonyMenuItem newItem = new SimphonyMenuItem()
			{
				MenuItemId = (int)System.Convert.ToInt64(ExternalPosId),
				Quantity = Quantity,
				DefinitionSequence = definitionSeq,
				PriceSequence = PriceSeq,
				ReferenceText = string.Empty,
				Condiments = new List<SimphonyCondiment>(),
				ItemDiscounts = new List<SimphonyCheckDiscount>()
			};

			return newItem;
		}

		/// <summary>
		/// Convert.ToInt32 turns null into 0 and throws on non-numeric text. CheckEmployeeRef takes
		/// EmployeeNumber if it parses, then EmployeeId, then 0, so "abc" and "42" give 42. Open
		/// and fire times use local time.
		/// </summary>
		private static Header CreateOrderHeader(MulesoftIntegrationConfiguration simphonyConfig, string OrderTypeID, string sessionId, OrderIdentity identity, string idempotencyId)
		{
			Header simphonyHeader = new Header()
			{
				OrgShortName = simphonyConfig.OrgShortName,
				LocRef = simphonyConfig.Location,
				RvcRef = System.Convert.ToInt32(simphonyConfig.RevenueCenter),
				IdempotencyId = idempotencyId,
				CheckEmployeeRef = !string.IsNullOrEmpty(simphonyConfig.EmployeeNumber) && int.TryParse(simphonyConfig.EmployeeNumber, out int empNum) ? empNum : (!string.IsNullOrEmpty(simphonyConfig.EmployeeId) && int.TryParse(simphonyConfig.EmployeeId, out int empId) ? empId : 0),
				OrderTypeRef = System.Convert.ToInt32(OrderTypeID),
				IsTrainingCheck = false,
				Status = "Open",
				OpenTime = System.DateTime.Now,
				FireTime = System.DateTime.Now,
				CheckName = GetCheckName(sessionId, identity)
			};

			return simphonyHeader;
		}

		/// <summary>
		/// With no identity, or with nothing found below, the name is "K-" plus the session id.
		/// Otherwise it joins up to two parts: the prefixed table tent or order token, then full
		/// name, phone or email. So prefix "A", tent "12" and nothing else gives "K-A12".
		/// </summary>
		private static string GetCheckName(string sessionId, OrderIdentity identity)
		{
			if (identity == null)
			{
				return "K-" + sessionId;
			}

			// The mapped result may be null, which the ?. checks below treat as having no table
			// tent or name.
			CustomerIdentityMappingResult mapped = CustomerIdentityMapper.MapCustomerIdentity(
				identity.Name,
				identity.TableTent,
				identity.TableTentFieldMapping,
				hasDedicatedTableTentField: true,
				hasSingleParameter: true);

			string prefix = identity.OrderIdPrefix ?? "";
			List<string> parts = new List<string>();
			if (!string.IsNullOrEmpty(mapped?.TableTent))
			{
				parts.Add(prefix + mapped.TableTent);
			}
			else if (!string.IsNullOrEmpty(identity.OrderToken))
			{
				parts.Add(prefix + identity.OrderToken);
			}

			if (!string.IsNullOrEmpty(mapped?.FullName))
			{
				parts.Add(mapped.FullName);
			}
			else if (!string.IsNullOrEmpty(identity.Phone))
			{
				parts.Add(identity.Phone);
			}
			else if (!string.IsNullOrEmpty(identity.Email))
			{
				parts.Add(identity.Email);
			}

			if (parts.Count <= 0)
			{
				return "K-" + sessionId;
			}

			return "K-" + string.Join("-", parts);
		}
    }
}
