/*
 * Empty JSON settings types for state attributes and their overrides.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldTypeStateAttribute
    {
    }

    public class FieldTypeOverrideStateAttribute : FieldTypeOverrideBase
    {
    }
}
