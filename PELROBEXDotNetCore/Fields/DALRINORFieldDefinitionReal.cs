/*
 * Defines the real-number field type as a single-line string field that reports the Real type
 * name, reaches its own visitor overload and checks numbers by their text length.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionReal : DALRINORFieldDefinitionSingleLineString
    {
        public DALRINORFieldDefinitionReal(DALRINORCompositeFieldIdentifier id,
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
        /// double.ToString uses the current culture, so 1.5 may become "1.5" or "1,5"; either has
        /// length 3 for the inherited check.
        /// </summary>
        public bool ValidateValue(double value)
        {
            return ValidateValue(value.ToString());
        }

        public override DALRINORFieldTypeName GetFieldTypeName() => DALRINORFieldTypeName.Real;

        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            return fieldVisitor.Visit(this);
        }
    }
}
