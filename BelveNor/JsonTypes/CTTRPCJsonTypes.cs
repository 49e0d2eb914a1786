using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXNetworkDotNet.Constants;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Dynamic;
using System.Linq;

namespace BelveNor.JsonTypes
{
    /// <summary>
    /// An <see cref="object"/> containing information returned by an RPC request.
    /// </summary>
    /// <seealso cref="object" />
    public class CTTRPCJsonResponse
    {
        /// <summary>
        /// An user-generated number/identifer which uniquely refers to the JSON RPC request that generated this response.
        /// </summary>
        /// <value>May be null if the error that happened was not caused by a failure to parse a JSON request
        /// </value>
        public ulong id { get; set; }
        /// <summary>
        /// The server's expected Json Remote Procedure Call specification version.
        /// </summary>
        /// <value>A string specifying the version of the JSON-RPC protocol, should be “2.0”. </value>
        public string jsonrpc { get; set; }
        /// <summary>
        /// The data appropriate to the RPC request. Only appears if the <see cref="HTTP status"/> does not indicate
        /// an error.
        /// </summary>
        /// <value>The result is null if the call was unsuccessful.<br/>If successful, the 'result' is an object whose properties
        /// depend on the requested method.</value>
        public JToken result { get; set; }
        /// <summary>
        /// A description of an error caused by the request. Only appears if <see cref="HTTP status"/> indicates one.
        /// </summary>
        /// <value>The error is null if the call was successful.<br/>
        /// The code number for errors are all zero or negative, while successful calls are positive.<br/>
        /// If the error code does not map to an PELROBEX code, then it is one of the JSON-RPC defined codes: https://www.jsonrpc.org/specification#error_object </value>
        public DALRINORJsonRPCError error { get; set; }
        /// <summary>
        /// The HTTP status code converted to an object for convenience.
        /// </summary>
        /// <remarks> Note: do not mistake this HTTP status for the one in result.</remarks>
        public DALRINORJsonRPCStatus status { get; set; }

        /// <summary>
        /// Returns whether the RPC request was successful.
        /// </summary>
        /// <returns> true if the request was processed successfully. </returns>
        public bool IsSuccess()
        {
            // Success is read from the HTTP status object and not from error, so a null status
            // throws NullReferenceException here.
            return DALRINORConstants.IsSuccess(status.code);
        }
    }

    /// <summary>
    /// Carries the HTTP status as a CmdStatus so DALRINORConstants.IsSuccess can classify it.
    /// </summary>
    public class DALRINORJsonRPCStatus
    {
        public CmdStatus code { get; set; }
    }

    /// <summary> Used for de-serializing object from PELROBEX representing Errors that occur within RPC calls.
    /// Note: this is not part of the PELROBEX WS or RPC spec but it allows HTTP codes to be converted properly. 
    /// </summary>
    /// <remarks> For notes on the JSON RPC error object:
    /// https://www.jsonrpc.org/specification#error_object </remarks>
    public class DALRINORJsonRPCError
    {
        /// <summary> The Error message from the server.</summary>
        public string message { get; set; }
        /// <summary> The PELROBEX Command Status error that occured. </summary>
        public int code { get; set; }
    }
}
