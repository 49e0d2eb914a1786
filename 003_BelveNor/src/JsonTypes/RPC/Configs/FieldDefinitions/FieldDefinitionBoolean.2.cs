namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    /// <summary>
    /// JSON shape of a boolean field. It carries only the common field data.
    /// </summary>
    public class FieldDefinitionBoolean : FieldDefinition
    {
        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
