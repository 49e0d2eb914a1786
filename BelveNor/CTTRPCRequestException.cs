/*
 * Request exception that adds an optional RPC error text to the status-carrying base exception and
 * folds both into the reported message.
 */
using PELROBEXDotNetCore;
using PELROBEXNetworkDotNet;
using System;

namespace BelveNor
{
    public class CTTRPCRequestException : CTTALMRequestException
    {
        public CTTRPCRequestException(string message, CmdStatus resultStatus = CmdStatus.none, string rpcErrorMessage = null) 
            : base(message, resultStatus)
            => RPCErrorMessage = rpcErrorMessage;

        public CTTRPCRequestException(string message, Exception innerException, CmdStatus resultStatus = CmdStatus.none, string rpcErrorMessage = null) 
            : base(message, innerException, resultStatus)
            => RPCErrorMessage = rpcErrorMessage;

        public string RPCErrorMessage { get; set; }

        /// <summary>
        /// Appends the RPC error text only when it has non-whitespace content, then always appends
        /// the result status in square brackets, so an empty RPC text still yields a message ending
        /// in the bracketed status.
        /// </summary>
        public override string Message
        {
            get
            {
                string parentMessage = base.Message;
                if (!string.IsNullOrWhiteSpace(RPCErrorMessage))
                {
                    parentMessage += " " + RPCErrorMessage;
                }
                parentMessage += string.Format(" [{0}]", ResultStatus);
                return parentMessage;
            }
        }
    }
}
