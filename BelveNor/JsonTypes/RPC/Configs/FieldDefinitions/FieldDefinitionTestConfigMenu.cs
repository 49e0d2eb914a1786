/*
 * Test-configuration menu field definition. Accept dispatches to its own Visit overload, which
 * does not read testConfigMenu.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionTestConfigMenu : FieldDefinition
    {
        public FieldTypeMenuBase testConfigMenu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
