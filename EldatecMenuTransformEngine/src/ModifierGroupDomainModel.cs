/*
 * A modifier group with selection limits, free-modifier count, its modifiers and tags. Its
 * metadata property is named differently and it is not an IExtendableDomainModel, so
 * MenuUtils.GetMetadata does not accept it.
 */
using System.Dynamic;

namespace Eldatec.MenuTransformEngine
{
    public class ModifierGroupDomainModel
    {
        public ExpandoObject TransformMetadata { get; set; } = new ExpandoObject();
        public string Id { get; set; }
        public string Name { get; set; }
        public int? MaxSelectionCount { get; set; }
        public int? MinSelectionCount { get; set; }
        public List<ModifierDomainModel> Modifiers { get; set; }
        public int? FreeModifierCount { get; set; }
        /// <summary>
        /// Starts empty, so the tag search works even when no tags are set.
        /// </summary>
        public List<string> Tags { get; set; } = new List<string>();
    }
}
