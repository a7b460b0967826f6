/*
 * Declares an asynchronous contract for sending a set of POS events.
 */
using System.Threading.Tasks;
using Pos.Interface.GEM;

namespace Pos.SdkUtils
{
    public interface IPosEventContextLogger
    {
        Task Send(PosEvents events);
    }
}
