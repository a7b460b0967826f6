/*
 * Groups an enterprise unit's identity, site name, status and menu content in one plain data
 * object.
 */
namespace Pos.NCR.Models
{
    public class NcrConfigInfo
    {
        public string? EnterpriseUnitId { get; set; }
        public string? SiteName { get; set; }
        public string? EnterpriseUnitName { get; set; }
        public string? Status { get; set; }
        public List<NCRMenuContentRoot>? MenuContent { get; set; }
    }
}
