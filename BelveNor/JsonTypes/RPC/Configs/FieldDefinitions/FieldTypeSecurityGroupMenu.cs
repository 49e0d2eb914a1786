/*
 * JSON settings for a security-group menu, consisting of only a multi-select flag.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldTypeSecurityGroupMenu
    {
        public bool multiSelect { get; set; }
    }
}
