/*
 * Forwards a batch of POS events to an event worker, tagged with the company and location read
 * from the context object supplied at construction.
 */
using System.Threading.Tasks;
using Pos.Interface.GEM;
using Pos.Sdk.Protos;

namespace Pos.SdkUtils
{
    public class PosEventContextLogger : IPosEventContextLogger
    {
        private readonly IPosEventWorker posEventWorker;
        private readonly PosContext posContext;

        public PosEventContextLogger(IPosEventWorker posEventWorker, PosContext posContext)
        {
            this.posEventWorker = posEventWorker;
            this.posContext = posContext;
        }

        public async Task Send(PosEvents events)
        {
            // A missing context or empty company or location drops the batch silently instead of
            // throwing.
            if (posContext == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(posContext.CompanyId) || string.IsNullOrEmpty(posContext.LocationId))
            {
                return;
            }

            // Company and location are read from that context at each call, and the worker's task
            // is awaited, so its exceptions reach the caller.
            await posEventWorker.Send(posContext.CompanyId, posContext.LocationId, events);
        }
    }
}
