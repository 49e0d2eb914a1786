/*
 * Date span units and date value kinds for JSON date settings, serialized by name. Invalid is
 * member zero and therefore each enum's default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FieldTypeDateSpan
    {
        invalid,
        minute,
        hour,
        day,
        week,
        month,
        year
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum FieldTypeDateType
    {
        invalid,
        specific,
        current,
        endOf,
        startOf
    }
}
