/*
 * Progress event contract: subscribers receive a message plus processed and total item counts.
 */
namespace BelveNor.Utility
{
    public delegate void ProgressEventHandler(string message, uint itemsProcessed, uint totalItems);

    public interface ITTProgressEmitter
    {
        event ProgressEventHandler ProgressChanged;
    }
}
