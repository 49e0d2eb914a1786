/*
 * State menu field definition. Accept dispatches to its own Visit overload, which builds a menu
 * without reading stateMenu.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionStateMenu : FieldDefinition
    {
        public FieldTypeMenuBase stateMenu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
