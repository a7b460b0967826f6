/*
 * MulesoftOrderRequest pairs one Header with lists of items, combos, tenders, service charges and
 * discounts. None of them is initialized, so each may be null.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.OrderRequestResponse
{
    public class MulesoftOrderRequest
    {
        public Header Header { get; set; }
        public List<SimphonyMenuItem> MenuItems { get; set; }
        public List<SimphonyComboMeals> ComboMeals { get; set; }
        public List<SimphonyCheckTender> Tenders { get; set; }
        public List<SimphonyCheckServiceCharge> ServiceCharges { get; set; }
        public List<SimphonyCheckDiscount> Discounts { get; set; }
    }
}
