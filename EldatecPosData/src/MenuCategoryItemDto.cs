namespace Eldatec.Pos.Data
{
    /// <summary>
    /// Each entry names what it points to by setting one of these IDs; which one is set decides
    /// whether it is an item, combo family, combo or subcategory.
    /// </summary>
    public class MenuCategoryItemDto
    {
        /// <summary>
        /// When specified, id references a menu item.
        /// </summary>
        public string MenuItemId { get; set; }

        /// <summary>
        /// When specified, id references a menu combo family.
        /// </summary>
        public string MenuComboFamilyId { get; set; }

        /// <summary>
        /// When specified, id references a menu combo.
        /// </summary>
        public string MenuComboId { get; set; }

        /// <summary>
        /// When specified, id references a subcategory.
        /// </summary>
        public string MenuSubCategoryId { get; set; }
    }
}
