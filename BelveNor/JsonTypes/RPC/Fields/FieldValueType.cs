/*
 * Kinds of field value in RPC payloads, serialized by name. The @string and @decimal members are
 * written as "string" and "decimal".
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveNor.JsonTypes.RPC.Fields
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FieldValueType
    {
        @string,
        formattedString,
        menuItem,
        menuItemArray,
        editableVersion,
        boolean,
        integer,
        @decimal,
        date,
        dateTime,
        user,
        userArray
    }
}
