using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;

namespace BelveNor.Requests
{
    /// <summary>
    /// A helper class to build requests that create items in bulk via the CreateItems RPC method.
    /// </summary>
    public class CTTRPCCreateItemsRequestBuilder : CTTRPCRequestBuilder<CTTRPCCreateItemsRequestBuilder>
    {
        public CTTRPCCreateItemsRequestBuilder(string authToken)
            : base(authToken)
        { }

        protected override CTTRPCMethod Method => CTTRPCMethod.CreateItems;
    }
}
