/*
 * Builds update-items RPC requests: the auth token goes to the generic base builder, and the only
 * thing this type supplies is the choice of RPC method.
 */
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXNetworkDotNet.Constants;
using System.Dynamic;

namespace BelveNor.Requests
{
    /// <summary>
    /// Builder object for RPC calls that update items.
    /// </summary>
    public class CTTRPCUpdateItemsRequestBuilder : CTTRPCRequestBuilder<CTTRPCUpdateItemsRequestBuilder>
    {
        public CTTRPCUpdateItemsRequestBuilder(string authToken)
            : base(authToken)
        {
        }

        /// <summary>
        /// This override is the sole behaviour this class adds to its base type.
        /// </summary>
        protected override CTTRPCMethod Method => CTTRPCMethod.UpdateItems;
    }
}
