/*
 * Defines the multi-line text field type, which adds no data to the base class and only reports
 * its type name and sends visitors to their multi-line overload.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionMultiLineString : DALRINORFieldDefinition
    {
        public DALRINORFieldDefinitionMultiLineString(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable)
            : base(id, fieldCode, label, longName, isCustom, isDeleted, isEditable)
        {
        }

        public override DALRINORFieldTypeName GetFieldTypeName() => DALRINORFieldTypeName.MultiLineString;

        /// <summary>
        /// Passing this selects Visit(DALRINORFieldDefinitionMultiLineString) at compile time.
        /// </summary>
        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            return fieldVisitor.Visit(this);
        }
    }
}
