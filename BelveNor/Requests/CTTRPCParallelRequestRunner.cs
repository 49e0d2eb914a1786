/*
 * Runs one async request per input, with at most ParallelRequestLimit running at once, by gating
 * each start on a semaphore and collecting results in a concurrent bag. Inputs that the request's
 * filter rejects are skipped without taking a slot. Results come back in no guaranteed order. A
 * failing request surfaces through the final wait, which rethrows only after the other tasks
 * finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace BelveNor.Requests 
{
    public class CTTRPCParallelRequestRunner<TINPUT, TRESULT>
    {
        private readonly CTTRPCAbstractParallelRequest<TINPUT, TRESULT> parallelRequest;

        /// <summary>
        /// Read once per batch as the semaphore's initial count, so a change made during a batch
        /// takes effect only on the next one.
        /// </summary>
        public int ParallelRequestLimit { get; set; } = 10;

        public CTTRPCParallelRequestRunner(CTTRPCAbstractParallelRequest<TINPUT, TRESULT> parallelRequest) => this.parallelRequest = parallelRequest;

        public async Task<IList<TRESULT>> RunBatchedRequest(IEnumerable<TINPUT> paramList, CancellationToken cancellationToken = default(CancellationToken))
        {
            var allTasks = new List<Task>();
            var result = new System.Collections.Concurrent.ConcurrentBag<TRESULT>();
            using (var throttler = new SemaphoreSlim(initialCount: ParallelRequestLimit))
            {
                foreach (var item in paramList)
                {
                    if (!parallelRequest.ShouldProcessItem(item))
                    {
                        continue;
                    }
                    // Waits for a free slot before starting each task. Cancelling stops only new
                    // starts; tasks already started still finish, and release their slots before
                    // the semaphore is disposed.
                    try
                    {
                        await throttler.WaitAsync(cancellationToken);
                    }
                    catch (OperationCanceledException)
                    {
                        await Task.WhenAll(allTasks);
                        throw;
                    }
                    // The slot is released in finally, so a throwing request still frees it. Its
                    // exception stays in the task and is rethrown by the WhenAll below.
                    allTasks.Add(Task.Run(async () =>
                    {
                        try
                        {
                            var res = await parallelRequest.RunAsync(item);
                            result.Add(res);
                        }
                        finally
                        {
                            throttler.Release();
                        }
                    }));
                }
                await Task.WhenAll(allTasks);
            }
            return result.ToList();
        }
    }
}
