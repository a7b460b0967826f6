/*
 * A modifier code with an id, a name and a behavior that is either none or negative.
 */
namespace Eldatec.MenuTransformEngine
{
    public enum ModifierCodeBehavior
    {
        None,
        Negative
    }
    public class ModifierCode
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public ModifierCodeBehavior ModifierCodeBehavior { get; set; }

    }
}
