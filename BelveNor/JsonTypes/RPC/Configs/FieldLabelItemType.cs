/*
 * Item kinds for field labels, serialized by name. It adds allTypes, testVariants and folders to
 * the kinds in ItemType.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveNor.JsonTypes.RPC.Configs
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FieldLabelItemType
    {
        issues,
        testCases,
        testRuns,
        requirements,
        documents,
        allTypes,
        testVariants,
        folders
    }
}
