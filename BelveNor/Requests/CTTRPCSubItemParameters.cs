using PELROBEXDotNetCore;
using System.Collections.Generic;
using System.Dynamic;
using System.Timers;

namespace BelveNor.Requests
{
    /// <summary>
    /// This structure contains all of the parameters of a request PELROBEX RPC GetSubItems and CreateSubItems requests.
    /// </summary>
    public class CTTRPCSubItemParameters
    {
        public CTTRPCSubItemParameters() 
        {
        }

        public CTTRPCSubItemParameters(List<CTTRPCSubItemPathItem> pathItems, object param = null)
        {
            PathItems   = pathItems;
            // A null param keeps the default empty expando, so SetParam(name, value) still works.
            Param       = param ?? Param;
        }

        /// <summary>
        /// A list of path items, as a list of TableID and proper RecordID to navigate to an
        /// item to get or create sub items from
        /// </summary>
        public IList<CTTRPCSubItemPathItem> PathItems { get; set; } = new List<CTTRPCSubItemPathItem>();

        /// <summary>
        /// The parameter object to pass in 
        /// </summary>
        public object Param { get; set; } = new ExpandoObject();


        /// <summary>
        /// Add a path item to this sub items param
        /// </summary>
        /// <param name="tableID">The table ID of the item you are adding to the path</param>
        /// <param name="recordID">The record ID of the item, if it is not the top level item</param>
        public CTTRPCSubItemParameters AddItem(TableID tableID, ulong? recordID = null)
        {
            PathItems.Add(new CTTRPCSubItemPathItem(tableID, recordID));
            return this;
        }

        public CTTRPCSubItemParameters SetParam(object newParam)
        {
            Param = newParam;
            return this;
        }

        /// <summary>
        /// Set a param at the top level
        /// </summary>
        /// <param name="paramName">The name of the property to set in the param</param>
        /// <param name="paramValue">The value to set</param>
        public CTTRPCSubItemParameters SetParam(string paramName, object paramValue)
        {
            // Named values can be set only while Param is a dictionary, such as the default
            // expando; after SetParam(object) with another type this throws.
            if(Param is IDictionary<string, object> paramDict)
            {
                paramDict[paramName] = paramValue;
            }
            else
            {
                throw new CTTRPCException(string.Format("Current parameter is not a dictionary, cannot set {0} to {1}", paramName, paramValue));
            }
            return this;
        }
    }

    public class CTTRPCSubItemPathItem
    {
        public CTTRPCSubItemPathItem() { }

        /// <summary>
        /// A null item id marks the top-level item of the path.
        /// </summary>
        public CTTRPCSubItemPathItem(TableID tableID, ulong? itemID = null)
        {
            TableID = tableID;
            ItemID = itemID;
        }
        public TableID TableID { get; set; }
        public ulong? ItemID { get; set; }
    }
}
