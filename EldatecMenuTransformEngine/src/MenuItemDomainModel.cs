using System.Dynamic;

namespace Eldatec.MenuTransformEngine
{
    /// <summary>
    /// A menu item of the input menu, or a virtual one added by rule actions; the extra metadata is set by rules.
    /// </summary>
    public class MenuItemDomainModel : IExtendableDomainModel
    {
        public ExpandoObject TransformRulesMetadata { get; set; } = new ExpandoObject();
        public string Id { get; set; }
        public string Name { get; set; }
        public bool IsModifier { get; set; }
        public List<string> ModifierGroupIds { get; set; } = new List<string>();
        public List<string> Tags { get; set; } = new List<string>();

        public MenuItemDomainModel()
        {
        }

        public MenuItemDomainModel(MenuItemDomainModel other)
        {
            Id = other.Id;
            Name = other.Name;
            IsModifier = other.IsModifier;
            ModifierGroupIds = new List<string>(other.ModifierGroupIds);
            Tags = new List<string>(other.Tags);
            TransformRulesMetadata = new ExpandoObject();
            foreach (var kvp in other.TransformRulesMetadata)
            {
                TransformRulesMetadata.TryAdd(kvp.Key, kvp.Value);
            }
        }
    }
}
