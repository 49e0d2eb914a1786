/*
 * Item kinds, serialized as their member names, e.g. "testCases", via StringEnumConverter.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveNor.JsonTypes
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ItemType
    {
        issues,
        testCases,
        testRuns,
        requirements,
        documents
    };
}
