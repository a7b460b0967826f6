/*
 * Holds combo meal id, menu item reference and combo choices, each nullable.
 */
using System.Collections.Generic;

namespace Pos.Mulesoft.Core.Models.Mappers
{
    internal class SimphonyPosData
    {
        public string? ComboMealId { get; set; }
        public string? MenuItemRef { get; set; }
        public List<string>? ComboComponentChoices { get; set; }
    }
}
