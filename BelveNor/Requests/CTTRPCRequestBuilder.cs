using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;
using Newtonsoft.Json;
using System.Dynamic;

namespace BelveNor.Requests
{
    /// <summary>
    /// Base for fluent builders; T is the concrete builder, so the setters return it for chaining.
    /// </summary>
    public abstract class CTTRPCRequestBuilder<T> : ITTRPCRequestBuilder where T : CTTRPCRequestBuilder<T>
    {
        /// <summary>
        /// Initialize a new PELROBEX RPC CTTRPCRequest request with its authorization token necessary for the PELROBEX RPC.
        /// </summary>
        /// <param name="authToken">Authorization token necessary for the PELROBEX RPC.  If this is null, this request must be sent with a valid
        /// CTTRPCContext instance to supply it some time before sending the request.</param>
        public CTTRPCRequestBuilder(string authToken) => AuthToken = authToken;

        public string AuthToken { get; set; }
        public string ESigID { get; set; }
        public string RequestDescription { get; set; }

        public dynamic RequestParams { get; }  = new ExpandoObject();

        public T SetAuthToken(string authToken)
        {
            AuthToken = authToken;
            return this as T;
        }

        public T SetRequestDescription(string inDescription)
        {
            RequestDescription = inDescription;
            return this as T;
        }

        public T SetESigID(string esigID)
        {
            ESigID = esigID;
            return this as T;
        }

        protected abstract CTTRPCMethod Method { get; }

        public virtual CTTRPCRequest BuildRequest()
        {
            // The signature id is added to the payload only when it is not blank.
            if (!string.IsNullOrWhiteSpace(ESigID))
            {
                RequestParams.eSig = ESigID;
            }
            // Null values are left out of the JSON, so unset parameters are not sent.
            return new CTTRPCRequest
            {
                Method = Method,
                AuthToken = AuthToken,
                PayloadJson = JsonConvert.SerializeObject(RequestParams, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore })
            };
        }
    }
}
