/*
 * Indexes a menu's items, categories, modifier groups, combos and combo components by Id into
 * read-only dictionaries once, at construction. Each getter returns null for an unknown id instead
 * of throwing. GetModifier chains the group lookup with a linear search inside that group.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Eldatec.Pos.Data;

namespace Pos.Sdk.PosIntegration
{
    public class PosReadOnlyMenuDto
    {
        /// <summary>
        /// ToDictionary throws ArgumentException on a duplicate Id and ArgumentNullException on a
        /// null Id or a null list. The dictionaries are new, so later changes to the menu's lists
        /// are not seen here, though the DTO objects themselves are shared.
        /// </summary>
        public PosReadOnlyMenuDto(PosMenuDto menu)
        {
            Items = new ReadOnlyDictionary<string, MenuItemDto>(menu.MenuItems.ToDictionary(i => i.Id, i => i));
            Categories = new ReadOnlyDictionary<string, MenuCategoryDto>(menu.Categories.ToDictionary(i => i.Id, i => i));
            ModifierGroups = new ReadOnlyDictionary<string, ModifierGroupDto>(menu.ModifierGroups.ToDictionary(m => m.Id, m => m));

            Combos = new ReadOnlyDictionary<string, MenuComboDto>(menu.Combos.ToDictionary(i => i.Id, i => i));
            ComboComponents = new ReadOnlyDictionary<string, MenuComboComponentDto>(menu.ComboComponents.ToDictionary(i => i.Id, i => i));
        }

        public ReadOnlyDictionary<string, MenuItemDto> Items { get; }
        public ReadOnlyDictionary<string, MenuCategoryDto> Categories { get; }
        public ReadOnlyDictionary<string, ModifierGroupDto> ModifierGroups { get; }

        public ReadOnlyDictionary<string, MenuComboDto> Combos { get; }
        public ReadOnlyDictionary<string, MenuComboComponentDto> ComboComponents { get; }

        /// <summary>
        /// A null itemId makes ContainsKey throw ArgumentNullException rather than returning null.
        /// </summary>
        public MenuComboDto GetCombo(string itemId)
        {
            if (!Combos.ContainsKey(itemId))
                return null;

            return Combos[itemId];
        }

        public MenuComboComponentDto GetComboComponent(string itemId)
        {
            if (!ComboComponents.ContainsKey(itemId))
                return null;

            return ComboComponents[itemId];
        }

        public MenuItemDto GetItem(string itemId)
        {
            if (!Items.ContainsKey(itemId))
                return null;

            return Items[itemId];
        }

        public MenuCategoryDto GetCategory(string categoryId)
        {
            if (!Categories.ContainsKey(categoryId))
                return null;

            return Categories[categoryId];
        }

        public ModifierGroupDto GetModifierGroup(string groupId)
        {
            if (!ModifierGroups.ContainsKey(groupId))
                return null;

            return ModifierGroups[groupId];
        }

        public ModifierDto GetModifier(string modifierGroupId, string modifierId)
        {
            ModifierGroupDto group = GetModifierGroup(modifierGroupId);
            if (group == null)
                return null;

            // Matches on the modifier's MenuItemId, not on any modifier id. The first match wins,
            // and the result is null when nothing matches.
            return group.Modifiers.FirstOrDefault(m => m.MenuItemId == modifierId);
        }
    }
}
