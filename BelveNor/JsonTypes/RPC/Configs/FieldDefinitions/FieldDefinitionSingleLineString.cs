/*
 * Single-line string field definition whose nested settings supply the format and length the
 * visitor maps. Accept dispatches it.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionSingleLineString : FieldDefinition
    {
        public FieldTypeSingleLineString singleLineString { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
