/*
 * Contract for RPC items carrying an optional unsigned numeric id.
 */
namespace BelveNor.JsonTypes.RPC
{
    public interface ItemWithID
    {
        uint? id { get; set; }
    }
}
