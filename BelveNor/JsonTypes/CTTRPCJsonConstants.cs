using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using System.Collections.Generic;

namespace BelveNor.JsonTypes
{
    /// <summary> RPC constants. Do NOT change. </summary>
    public static class CTTRPCJsonConstants
    {
        /// <summary> This is the maximum number of items that can be requested in a list. </summary>
        public const int MaxItemListSize = 250;

        /// <summary>
        /// Only these two tables have a JSON collection name here; looking up any other TableID
        /// throws KeyNotFoundException.
        /// </summary>
        public static Dictionary<TableID, string> TableIDNameMap { get; } = new Dictionary<TableID, string>
        {
            { TableID.Requirements,         "requirements" },
            { TableID.RequirementDocuments,        "documents" },
        };
    }
}
