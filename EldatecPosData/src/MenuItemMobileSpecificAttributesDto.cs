/*
 * Holds mobile-only menu item data: feature text, a badge and a list of extra fees, each with a
 * name, a type, a nullable amount, and required and active flags.
 */
using System.Collections.Generic;

namespace Eldatec.Pos.Data
{
    public class MenuItemMobileSpecificAttributesDto
    {
        public string Features { get; set; }
        public string Badge { get; set; }
        public List<MobileSpecificAdditionalFees> AdditionalFees { get; set; } = new List<MobileSpecificAdditionalFees>();
    }
    public class MobileSpecificAdditionalFees
    {
        public string FeeName { get; set; }
        public int? FeeAmount { get; set; }
        public string FeeType { get; set; }
        public bool IsRequired { get; set; }
        public bool IsActive { get; set; }
    }
}
