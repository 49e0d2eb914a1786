/*
 * Enumerations for the JSON field-definition payloads: field kind, single-line string format, user
 * scope and user type.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum FieldDefinitionType
    {
        /// <summary> Invalid </summary>
        invalid,
        singleLineString,
        multiLineString,
        boolean,
        stateAttribute,
        date,
        menu,
        userMenu,
        stateMenu,
        securityGroupMenu,
        testConfigMenu,
        testObjectViewModeMenu,
        testRunSetMenu,
        subTypeMenu,
        calculated,
        timeSpan,
        numeric
    }

    /// <summary>
    /// Unlike the other enums here, this one carries no StringEnumConverter. The visitor turns
    /// integer into an integer field, decimal into a real field, and hyperlink or string into a
    /// plain string field.
    /// </summary>
    public enum SingleLineStringFormat
    {
        integer,
        @decimal,
        hyperlink,
        @string
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum UserScope
    {
        global,
        local
    }

    [JsonConverter(typeof(StringEnumConverter))]
    public enum UserType
    {
        customers,
        users
    }
}
