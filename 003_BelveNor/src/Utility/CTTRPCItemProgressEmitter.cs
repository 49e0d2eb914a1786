namespace BelveNor.Utility
{
    /// <summary>
    /// Single-threaded emitter; the count only changes through the absolute EmitStatus or Reset.
    /// </summary>
    public class CTTRPCItemProgressEmitter : ITTItemProgressEmitter
    {
        public string       Message                     { get; set; } = "";
        public uint         ProcessedItemCount          { get; set; }
        public uint         TotalItemsToProcessCount    { get; set; }
        public event        ProgressEventHandler        ProgressChanged;


        public void Reset(string message = "", uint totalItemsToProcessCount = 0)
        {
            Message                     = message;
            ProcessedItemCount          = 0;
            TotalItemsToProcessCount    = totalItemsToProcessCount;
        }

        public void EmitStatus(string message, uint totalItemsProcessed, uint totalItemsToProcess)
        {
            Message                     = message;
            ProcessedItemCount          = totalItemsProcessed;
            TotalItemsToProcessCount    = totalItemsToProcess;
            ProgressChanged(message, totalItemsProcessed, totalItemsToProcess);
        }

        /// <summary>
        /// The argument is ignored and the stored totals are reported unchanged. ProgressChanged
        /// must have a subscriber, or raising it throws.
        /// </summary>
        public void EmitStatus(uint newlyProcessedItemCount)
        {
            ProgressChanged(Message, ProcessedItemCount, TotalItemsToProcessCount);
        }
    }
}
