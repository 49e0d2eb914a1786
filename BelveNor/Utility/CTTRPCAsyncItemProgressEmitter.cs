/*
 * Progress reporter that keeps a processed-item count behind a lock and raises ProgressChanged
 * with the message, count and total on every emit. Callers either add increments or set absolute
 * progress. Reset replaces the counter and message for a new run.
 */
namespace BelveNor.Utility
{
    public class CTTRPCAsyncItemProgressEmitter : ITTItemProgressEmitter
    {
        public string       Message                     { get; set; } = "";
        public uint         TotalItemsToProcessCount    { get; set; }
        public event        ProgressEventHandler        ProgressChanged;

        public uint         ProcessedItemCount          => m_CurrentProgress.ProcessedItemCount;

        /// <summary>
        /// Installs a fresh counter rather than zeroing the old one. Message and the total are
        /// plain properties and are not guarded by the counter's lock.
        /// </summary>
        public void Reset(string message = "", uint totalItemsToProcessCount = 0)
        {
            Message                     = message;
            m_CurrentProgress           = new CTTRPCAsyncProgressCounter();
            TotalItemsToProcessCount    = totalItemsToProcessCount;
        }

        /// <summary>
        /// Adds the increment and reports the running total, e.g. 3 then 2 report 3 and then 5.
        /// </summary>
        public void EmitStatus(uint itemsProcessedSinceLastCall)
        {
            uint newlyProcessedItemCount = m_CurrentProgress.IncrementProgress(itemsProcessedSinceLastCall);
            // The event gets the total returned by the same locked add. Two concurrent calls
            // therefore each report a distinct total, even if their events fire out of order.
            ProgressChanged?.Invoke(Message, newlyProcessedItemCount, TotalItemsToProcessCount);
        }

        /// <summary>
        /// Overwrites the count, message and total, then reports the given values directly instead
        /// of reading the counter again.
        /// </summary>
        public void EmitStatus(string message, uint totalItemsProcessed, uint totalItemsToProcess)
        {
            m_CurrentProgress.SetProgress(totalItemsProcessed);
            Message                     = message;
            TotalItemsToProcessCount    = totalItemsToProcess;
            ProgressChanged?.Invoke(message, totalItemsProcessed, totalItemsToProcess);
        }

        private CTTRPCAsyncProgressCounter m_CurrentProgress = new CTTRPCAsyncProgressCounter();

        /// <summary>
        /// Every read and write of the count takes the same lock, so increments from several
        /// threads are not lost.
        /// </summary>
        private class CTTRPCAsyncProgressCounter
        {
            public uint ProcessedItemCount
            {
                get
                {
                    uint progressValue = 0;
                    lock (m_CurrentProgressLock)
                    {
                        progressValue = m_CurrentProgress;
                    }
                    return progressValue;
                }
            }

            public uint IncrementProgress(uint incrementValue)
            {
                uint incrementedValue = 0;
                lock (m_CurrentProgressLock)
                {
                    m_CurrentProgress += incrementValue;
                    incrementedValue = m_CurrentProgress;
                }
                return incrementedValue;
            }

            public void SetProgress(uint progressValue)
            {
                lock(m_CurrentProgressLock)
                {
                    m_CurrentProgress = progressValue;
                }
            }

            private readonly object m_CurrentProgressLock = new object();
            private uint m_CurrentProgress;
        }
    }
}
