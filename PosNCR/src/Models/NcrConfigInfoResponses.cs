namespace Pos.NCR.Models
{
    /// <summary>
    /// One page of the sites (enterprise units) search.
    /// </summary>
    public class NcrConfigInfoResponses
    {
        public List<NcrConfigInfoResponse> PageContent { get; set; }
    }

    public class NcrConfigInfoResponse
    {
        public string Id { get; set; }
        public string EnterpriseUnitName { get; set; }
        public string SiteName { get; set; }
        public string Status { get; set; }
    }
}
