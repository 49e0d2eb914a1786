/*
 * Defines the single-line text field type, which carries a maximum length and checks values
 * against it; the integer and real types derive from it.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionSingleLineString : DALRINORFieldDefinition
    {
        public const int MaxStringLength = 255;
        public int MaxLength { get; set; } = MaxStringLength;

        public DALRINORFieldDefinitionSingleLineString(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable)
            : base(id, fieldCode, label, longName, isCustom, isDeleted, isEditable)
        {
        }

        public override DALRINORFieldTypeName GetFieldTypeName() => DALRINORFieldTypeName.SingleLineString;

        public bool ValidateValue(string value)
        {
            // Accepts only strings shorter than MaxLength: with the default 255, a 254-character
            // value passes and a 255-character one fails; a null value throws.
            return value.Length < this.MaxLength;
        }

        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            return fieldVisitor.Visit(this);
        }
    }
}
