using PELROBEXNetworkDotNet.Constants;

namespace BelveNor.Requests
{
    /// <summary>
    /// Builder for GetSubItems; writes the sub-item path into the parameters before building.
    /// </summary>
    public class CTTRPCGetSubItemsRequestBuilder : CTTRPCSubItemsRequestBuilder<CTTRPCGetSubItemsRequestBuilder>
    {
        public CTTRPCGetSubItemsRequestBuilder(string authToken) : base(authToken) { }

        protected override CTTRPCMethod Method => CTTRPCMethod.GetSubItems;

        public override PELROBEXNetworkDotNet.CTTRPCRequest BuildRequest()
        {
            SavePathToParams();
            return base.BuildRequest();
        }
    }
}
