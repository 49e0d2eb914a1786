/*
 * Subtype menu field definition. Accept dispatches to its own Visit overload, which builds a menu
 * without reading subTypeMenu.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionSubTypeMenu : FieldDefinition
    {
        public FieldTypeMenuBase subTypeMenu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
