namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    /// <summary>
    /// JSON shape of a multi-line string field. It carries only the common field data.
    /// </summary>
    public class FieldDefinitionMultiLineString : FieldDefinition
    {
        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
