/*
 * Tracks progress for work reported from one thread and raises ProgressChanged with the message,
 * processed count and total. The three-argument EmitStatus overwrites all three stored values,
 * while the one-argument EmitStatus adds to the count and reuses the stored message and total.
 */
namespace BelveNor.Utility
{
    /// <summary>
    /// Single-threaded emitter; the count changes through either EmitStatus or Reset.
    /// </summary>
    public class CTTRPCItemProgressEmitter : ITTItemProgressEmitter
    {
        public string       Message                     { get; set; } = "";
        public uint         ProcessedItemCount          { get; set; }
        public uint         TotalItemsToProcessCount    { get; set; }
        public event        ProgressEventHandler        ProgressChanged;


        /// <summary>
        /// Raises no event, so listeners see the cleared count only at the next EmitStatus.
        /// </summary>
        public void Reset(string message = "", uint totalItemsToProcessCount = 0)
        {
            Message                     = message;
            ProcessedItemCount          = 0;
            TotalItemsToProcessCount    = totalItemsToProcessCount;
        }

        /// <summary>
        /// Overwrites rather than adds, so a later increment continues from totalItemsProcessed.
        /// </summary>
        public void EmitStatus(string message, uint totalItemsProcessed, uint totalItemsToProcess)
        {
            Message                     = message;
            ProcessedItemCount          = totalItemsProcessed;
            TotalItemsToProcessCount    = totalItemsToProcess;
            ProgressChanged?.Invoke(message, totalItemsProcessed, totalItemsToProcess);
        }

        /// <summary>
        /// Adds the argument to the processed count and reports the new totals.
        /// </summary>
        public void EmitStatus(uint newlyProcessedItemCount)
        {
            // From zero, increments of 3 then 2 report 3 and then 5.
            ProcessedItemCount += newlyProcessedItemCount;
            ProgressChanged?.Invoke(Message, ProcessedItemCount, TotalItemsToProcessCount);
        }
    }
}
