/*
 * Describes a menu tag by its id, name and image path.
 */
namespace Eldatec.Pos.Data
{
    public class MenuTagDto
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string ImagePath { get; set; }
    }
}
