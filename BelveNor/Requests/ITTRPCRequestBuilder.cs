/*
 * Contract for objects that hold an auth token, request parameters and a description, and build a
 * CTTRPCRequest from them.
 */
using PELROBEXNetworkDotNet;

namespace BelveNor.Requests
{
    public interface ITTRPCRequestBuilder
    {
        /// <summary>
        ///     Authentication cookie.
        /// </summary>
        string AuthToken { get; set; }

        object RequestParams { get; }

        string RequestDescription { get; }

        CTTRPCRequest BuildRequest();
    }
}
