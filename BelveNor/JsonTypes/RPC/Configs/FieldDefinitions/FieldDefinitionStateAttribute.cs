/*
 * State-attribute field definition with an empty settings object. Accept hands it to the matching
 * Visit overload.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    public class FieldDefinitionStateAttribute : FieldDefinition
    {
        public FieldTypeStateAttribute stateAttribute { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
