using PELROBEXDotNetCore;

namespace BelveNor.Utility
{
    /// <summary>
    /// Progress source that counts processed items against a total that may grow while the work
    /// runs.
    /// </summary>
    public interface ITTItemProgressEmitter : ITTProgressEmitter
    {
        /// <summary>
        ///     How many items have been processed since the last Reset.
        /// </summary>
        uint ProcessedItemCount { get; }

        /// <summary>
        ///     How many total items to process are expected. This value is expected to change over time.
        /// </summary>
        uint TotalItemsToProcessCount { get; set; }

        /// <summary>
        ///     Message to display if there is no processed item change notification.
        /// </summary>
        string Message { get; set; }

        /// <summary>
        ///     Start over and forget all previously emitted items and reset total items to process to zero.
        /// </summary>
        /// <param name="message">Message to display while no item has yet been processed.</param>
        /// <param name="totalItemsToProcessCount">Total number of items to process.</param>
        void Reset(string message = "", uint totalItemsToProcessCount = 0);

        /// <summary>
        ///     Adds to the total item processed (as well as logging their names). Calculates relevant statistics and 
        /// displays to progress bar.
        /// </summary>
        void EmitStatus(uint newlyProcessedItemCount);

        /// <summary>
        ///     Changes the message and percentage total.
        /// </summary>
        void EmitStatus(string message, uint totalItemsProcessed, uint totalItemsToProcess);
    }
}
