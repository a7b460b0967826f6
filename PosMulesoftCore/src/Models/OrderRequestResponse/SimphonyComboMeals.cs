/*
 * SimphonyComboMeals groups a combo item, its main item and side items, all built from
 * SimphonyMenuItem.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class SimphonyComboMeals
    {
        public int ComboMealId { get; set; }
        public SimphonyMenuItem ComboItem { get; set; }
        public SimphonyMenuItem MainItem { get; set; }
        public List<SimphonyMenuItem> SideItems { get; set; }

    }
}
