/*
 * Test-object-view-mode menu field definition. Accept dispatches to its own Visit overload, which
 * does not read testObjectViewModeMenu.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionTestObjectViewModeMenu : FieldDefinition
    {
        public FieldTypeMenuBase testObjectViewModeMenu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
