using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using Microsoft.CSharp.RuntimeBinder;
using Newtonsoft.Json;
using System;
using System.Linq;

namespace BelveNor.Requests
{
    /// <summary>
    /// Derived types for managing RPC requests that return information about Core Items and their subitems.
    /// </summary>
    public abstract class CTTRPCSubItemsRequestBuilder<T> : CTTRPCRequestBuilder<T>
        where T : CTTRPCSubItemsRequestBuilder<T>
    {
        public CTTRPCSubItemParameters SubItemParams { get; set; } = new CTTRPCSubItemParameters();

        public CTTRPCSubItemsRequestBuilder(string authToken)
            : base(authToken)
        {
        }

        public T AddItem(DALRINORItemIdentifier itemIdentifier)
        {
            SubItemParams.AddItem(itemIdentifier.EntityType, itemIdentifier.RecordID);
            // The constraint T : CTTRPCSubItemsRequestBuilder<T> makes this cast yield the
            // concrete builder, so calls can chain without losing the derived type.
            return this as T;
        }

        public T AddItem(TableID tableID, ulong? recordID = null)
        {
            SubItemParams.AddItem(tableID, recordID);
            return this as T;
        }

        /// <summary>
        /// The argument is dynamic, so overload resolution inside SubItemParams happens at run time
        /// and a bad argument throws a RuntimeBinderException there rather than failing to compile.
        /// </summary>
        public T SetParam(dynamic newParam)
        {
            SubItemParams.SetParam(newParam);
            return this as T;
        }

        public T SetParam(string paramName, dynamic paramValue)
        {
            SubItemParams.SetParam(paramName, paramValue);
            return this as T;
        }

        /// <summary>
        /// Turns the flat list of path items into the nested subItems chain the RPC expects, e.g.
        /// [requirements 5, links] becomes {entityType, itemID 5, subItems {entityType}}.
        /// </summary>
        protected void SavePathToParams()
        {
            CTTRPCJsonPayloadSubItem jsonPayload = new CTTRPCJsonPayloadSubItem();
            CTTRPCRecSubItemPathItems currentPathItem = jsonPayload.path;

            for(int i = 0; i < SubItemParams.PathItems.Count; ++i)
            {
                currentPathItem.SetFromPathItem(SubItemParams.PathItems[i]);
                // A child node is only created when another item follows, so the last node keeps
                // subItems null and the serializer drops it; an empty list leaves just the default
                // root node.
                if(i + 1 < SubItemParams.PathItems.Count)
                {
                    currentPathItem.subItems = new CTTRPCRecSubItemPathItems();
                    currentPathItem = currentPathItem.subItems;
                }
            }

            // The params and the path are copied in together, so call this after the last AddItem
            // or SetParam or the request holds an older path.
            RequestParams.@params = SubItemParams.Param;
            RequestParams.path = jsonPayload.path;
        }
    }

    /// <summary> Meant for internal use only. Do NOT rename, remove or change accessibility of any members.
    /// Reqired by RPC to indicate the path to the item whose information is being set or read. </summary>
    /// <value> Absent the required data, this object is equivalent to an empty array ([]) in the RPC json. </value>
    internal class CTTRPCJsonPayloadSubItem
    {
        public CTTRPCRecSubItemPathItems path { get; set; } = new CTTRPCRecSubItemPathItems();
        public dynamic @params { get; set; } = new System.Dynamic.ExpandoObject();
    }

    /// <summary> Meant for JsonProtection ONLY. Do NOT rename, remove or change accessibility of any members.
    /// Used to save PathItem objects into a format accepted by the RPC requests.</summary>
    internal class CTTRPCRecSubItemPathItems
    {
        /// <summary>
        /// Member names are the JSON keys the server reads, so renaming any of them changes the
        /// wire format.
        /// </summary>
        public TableID entityType { get; set; }
        /// <summary>
        /// Leaving itemID null omits it, which addresses the whole table or sub-collection instead
        /// of one record.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ulong? itemID { get; set; }
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public CTTRPCRecSubItemPathItems subItems { get; set; }

        public void SetFromPathItem(CTTRPCSubItemPathItem pathItem)
        {
            entityType = pathItem.TableID;
            itemID = pathItem.ItemID;
        }
    }
}
