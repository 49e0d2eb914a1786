/*
 * JSON settings for single-line string fields: format, maximum length, required flag, a default,
 * and overrides with their own default strings. Format and length feed the DALRINOR mapping.
 */
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldTypeSingleLineString
    {
        public SingleLineStringFormat format { get; set; }
        public int length { get; set; }
        public bool required { get; set; }
        public string defaultValue { get; set; }
        public IList<FieldTypeOverrideString> overrides { get; set; }
    }

    public class FieldTypeOverrideString : FieldTypeOverrideBase
    {
        public string defaultValue { get; set; }
    }
}
