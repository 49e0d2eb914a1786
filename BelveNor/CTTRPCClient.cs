/*
 * Wraps a transport client so RPC requests return typed results or throw. A request goes out
 * through the held client, and HandleResponse checks success at two levels: first the transport
 * response, then the status inside its JSON payload. Only when both succeed is the payload's
 * result converted to T; a failure at either level raises CTTRPCRequestException with a code and
 * message. The auth token and e-signature ID each sit behind their own lock, so threads can read
 * and set them independently.
 */
using BelveNor.JsonTypes;
using PELROBEXNetworkDotNet.Constants;
using PELROBEXNetworkDotNet;
using BelveNor.Requests;
using Newtonsoft.Json;
using System;

namespace BelveNor
{
    public class CTTRPCClient
    {
        /// <summary>
        /// The only transport this class uses, set once by whichever constructor runs.
        /// </summary>
        private readonly ITTClient client;
        /// <summary>
        /// Separate lock objects let token and ID accesses proceed without blocking each other.
        /// </summary>
        private readonly object authTokenLock = new object();
        private readonly object esigIDLock = new object();
        private string authToken = string.Empty;
        private string esigID = string.Empty;

        public CTTRPCClient(DALRINORServerConnectionInfo connectionInfo, DALRINORRequestClientType clientType, string tempPath = null)
        {
            client = new DALRINORClient(connectionInfo, clientType, tempPath);
        }

        public CTTRPCClient(ITTClient pelrobexClient)
        {
            // A null client is rejected here rather than failing later on the first send.
            client = pelrobexClient ?? throw new ArgumentNullException(nameof(pelrobexClient));
        }

        public string AuthToken
        {
            get { lock (authTokenLock) { return authToken; } }
            set { lock (authTokenLock) { authToken = value; } }
        }
        public string ESigID
        {
            get { lock (esigIDLock) { return esigID; } }
            set { lock (esigIDLock) { esigID = value; } }
        }
        /*
         * This version of SendAndHandleRequest allows RPC request clases 
         * to be passed directly for execution.
         */
        public T SendAndHandleRequest<T>(ITTRPCRequestBuilder requestBuilder)
        {
            requestBuilder.BuildRequest();
            return SendAndHandleRequest<T>(requestBuilder.BuildRequest(), requestBuilder.RequestDescription);
        }
        /*
         * This version of SendAndHandleRequest takes an already built RPC
         * request and executes it.
         */
        public T SendAndHandleRequest<T>(CTTRPCRequest rpcRequest, string requestDescription)
        {
            return HandleResponse<T>(client.SendRequest(rpcRequest), requestDescription);
        }

        protected T HandleResponse<T>(CTTRPCResponse rpcResponse, string requestDescription)
        {
            T result = default(T);
            if (rpcResponse.IsSuccess())
            {
                // Reached only when the transport reports success, so the payload is expected to
                // hold JSON.
                CTTRPCJsonResponse jsonResponse = JsonConvert.DeserializeObject<CTTRPCJsonResponse>(rpcResponse.PayloadJson);
                if (jsonResponse.IsSuccess())
                {
                    result = jsonResponse.result.ToObject<T>();
                }
                else
                {
                    string errorMessage = string.Empty;
                    if (jsonResponse.error != null && jsonResponse.error.message != null)
                    {
                        errorMessage = jsonResponse.error.message;
                    }
                    // The code comes from the JSON status, not the transport. A null description
                    // yields "RPC request failed."
                    throw new CTTRPCRequestException($"{requestDescription ?? "RPC"} request failed.", jsonResponse.status.code, errorMessage);
                }
            }
            else
            {
                // Transport failure: CmdStat supplies the code, and a missing message becomes
                // "Unknown Error".
                throw new CTTRPCRequestException($"{requestDescription ?? "RPC"} request failed.", rpcResponse.CmdStat, rpcResponse.ErrorMessage ?? "Unknown Error");
            }
            return result;
        }
    }
}
