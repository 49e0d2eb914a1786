namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    /// <summary>
    /// JSON shape of a general menu field. Its menu id and multiSelect flag are passed to the core
    /// definition.
    /// </summary>
    public class FieldDefinitionMenu : FieldDefinition
    {
        public FieldTypeMenu menu { get; set; }

        internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
        {
            return visitor.Visit(this);
        }
    }
}
