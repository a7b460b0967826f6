using System.Collections.Generic;

namespace Eldatec.Pos.Data
{
    /// <summary>
    /// Every list starts empty rather than null, so a catalog with nothing in a section still
    /// serializes as an empty array.
    /// </summary>
    public class LightMenuCatalog
    {
        /// <summary>
        /// Merge the menus into one list of LightEntity comprising only the ID's and names of all the catalog entries,
        /// each category, menu item, modifierGroup, and combo.
        /// </summary>
        public List<LightEntity> Categories { get; set; } = new List<LightEntity>();

        /// <summary>
        /// Holds only the ID and name of each entry; the full records come from the full menu
        /// reply.
        /// </summary>
        public List<LightEntity> MenuItems { get; set; } = new List<LightEntity>();
        public List<LightEntity> ModifierGroups { get; set; } = new List<LightEntity>();
        public List<LightEntity> Combos { get; set; } = new List<LightEntity>();

        /// <summary>
        /// Included for building upsell recommendations.  Each is a list comprising each combo
        /// or subset of a combo supported by different menu platforms.  The relationship between
        /// family and each sub-combo are provided via the LightEntity.ParentId.  The same is true for
        /// the breakdown of each combo.
        /// </summary>
        public List<LightEntity> ComboComponents { get; set; } = new List<LightEntity>();
        /// <summary>
        /// Sub-combos point to their family through LightEntity.ParentId, just as components point
        /// to their combo.
        /// </summary>
        public List<LightEntity> ComboFamilies { get; set; } = new List<LightEntity>();
    }

    /// <summary>
    /// Menu is created on construction, so a new reply never has a null catalog.
    /// </summary>
    public class GetLightMenuCatalogReply
    {
        /// <summary>
        /// A slimmed down array that references a category's full record fetched with getMenu,
        /// which includes its child menuItems.
        /// </summary>
        public LightMenuCatalog Menu { get; set; } = new LightMenuCatalog();
    }
}
