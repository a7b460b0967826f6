/*
 * One modifier option in a group. It points to a menu item by id and carries its price, limits,
 * default flag, calories, an optional behavior and a rule metadata bag.
 */
using System.Dynamic;

namespace Eldatec.MenuTransformEngine
{
    public class ModifierDomainModel : IExtendableDomainModel
    {
        public ExpandoObject TransformRulesMetadata { get; set; } = new ExpandoObject();
        public string MenuItemId { get; set; }
        public int? Price { get; set; }
        public int MaxQuantity { get; set; }
        public int IncrementStep { get; set; }
        public bool IsDefault { get; set; }
        public string CalorieText { get; set; }
        public ModifierCodeBehavior? ModifierCode { get; set; }
    }
}
