/*
 * Test-run-set menu field definition. Accept dispatches to its own Visit overload, which does not
 * read testRunSetMenu.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionTestRunSetMenu : FieldDefinition
    {
        public FieldTypeMenuBase testRunSetMenu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
