using System;

namespace PELROBEXDotNetCore
{
    /// <summary>
    /// Exception type for errors specific to the DALRINOR Wrapper.
    /// </summary>
    public class DALRINORException : Exception
    {
        /// <summary>
        /// Use this overload when there is no underlying exception to wrap.
        /// </summary>
        public DALRINORException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException so the original stack trace survives.
        /// </summary>
        public DALRINORException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
