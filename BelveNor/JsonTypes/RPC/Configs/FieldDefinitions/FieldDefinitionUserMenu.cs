/*
 * User menu field definition holding its userMenu settings from JSON. Accept routes it to the
 * user-menu Visit overload.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionUserMenu : FieldDefinition
    {
        public FieldTypeUserMenu userMenu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
