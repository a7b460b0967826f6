/*
 * Describes a modifier code by id, name and display name, along with its behavior object and a POS
 * data string.
 */
namespace Eldatec.Pos.Data
{
    public class ModifierCodeDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string DisplayName { get; set; }
        public ModifierCodeBehaviorDto ModifierCodeBehavior { get; set; }
        public string PosData { get; set; }
    }
}
