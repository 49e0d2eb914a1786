/*
 * Link kinds and workflow restriction kinds for RPC link payloads, both serialized by member name
 * via StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveNor.JsonTypes.RPC.Links
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LinkType
    {
        peers,
        parentChildren
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum WorkflowRestrictionType
    {
        invalid,
        noRestriction,
        parentRestricts,
        childRestricts
    }
}
