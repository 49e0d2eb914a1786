/*
 * Exception type for RPC-layer errors, carrying a message and optionally the exception that caused
 * it, built on DALRINORException.
 */
using System;
using PELROBEXDotNetCore;

namespace BelveNor
{
    public class CTTRPCException : DALRINORException
    {
        public CTTRPCException(string message)
            : base(message)
        { }

        public CTTRPCException(string message, Exception innerException)
            : base(message, innerException)
        { }

    }
}
