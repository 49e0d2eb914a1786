/*
 * Work unit for the parallel runner: a per-input filter that accepts by default, plus the async
 * operation.
 */
using System.Threading.Tasks;

namespace BelveNor.Requests 
{
    public abstract class CTTRPCAbstractParallelRequest<TINPUT, TRESULT>
    {
        public virtual bool ShouldProcessItem(TINPUT param) => true;

        public abstract Task<TRESULT> RunAsync(TINPUT param);
    }
}
