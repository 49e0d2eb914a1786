/*
 * Security-group menu field definition. Accept routes it to its own Visit overload, which does not
 * read securityGroupMenu.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionSecurityGroupMenu : FieldDefinition
    {
        public FieldTypeSecurityGroupMenu securityGroupMenu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
