/*
 * Defines the calculated field type, which adds no data to the base class and only reports its
 * type name and sends visitors to their Calculated overload.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionCalculated : DALRINORFieldDefinition
    {
        public DALRINORFieldDefinitionCalculated(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable)
            : base(id, fieldCode, label, longName, isCustom, isDeleted, isEditable)
        {
        }

        public override DALRINORFieldTypeName GetFieldTypeName() => DALRINORFieldTypeName.Calculated;

        /// <summary>
        /// Passing this selects Visit(DALRINORFieldDefinitionCalculated) at compile time.
        /// </summary>
        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            return fieldVisitor.Visit(this);
        }
    }
}
