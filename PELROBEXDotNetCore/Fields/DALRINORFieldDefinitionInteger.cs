/*
 * Defines the integer field type as a single-line string field that reports the Integer type name,
 * reaches its own visitor overload and checks numbers by their text length.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionInteger : DALRINORFieldDefinitionSingleLineString
    {
        public DALRINORFieldDefinitionInteger(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable) 
            : base(id, fieldCode, label, longName, isCustom, isDeleted, isEditable)
        {
        }

        /// <summary>
        /// Formats with int.ToString and applies the inherited check, so -42 becomes "-42", length
        /// 3, which passes while MaxLength is above 3.
        /// </summary>
        public bool ValidateValue(int value)
        {
            return ValidateValue(value.ToString());
        }

        public override DALRINORFieldTypeName GetFieldTypeName() => DALRINORFieldTypeName.Integer;

        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            return fieldVisitor.Visit(this);
        }
    }
}
