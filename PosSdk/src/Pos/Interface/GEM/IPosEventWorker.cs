using System.Threading.Tasks;

namespace Pos.Interface.GEM
{
    /// <summary>
    /// Sends a POS event to the event log under a company and a location or configuration id.
    /// </summary>
    public interface IPosEventWorker
    {
        Task Send(string posCompanyID, string posConfigID, PosEvents eventData);
    }
}
