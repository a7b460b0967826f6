/*
 * Flat response tying a location to one plan's menu and kiosk datasets, with snapshot references
 * that may be null.
 */
using System;

namespace Eldatec.Platform.Contracts.Ecm
{
    public class GetLocationResponse
    {
        public string LocationId { get; set; }
        public Guid PlanId { get; set; }
        public string? KioskSnapshot { get; set; }
        public string? MenuSnapshot { get; set; }
        public string MenuDataset { get; set; }
        public string KioskDataset { get; set; }
    }
}
