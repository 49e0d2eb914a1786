/*
 * Defines the Boolean field type, which adds no data to the base class and only reports its type
 * name and sends visitors to their Boolean overload.
 */
using System;

namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionBoolean : DALRINORFieldDefinition
    {
        public DALRINORFieldDefinitionBoolean(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable)
            : base(id, fieldCode, label, longName, isCustom, isDeleted, isEditable)
        {
        }

        public override DALRINORFieldTypeName GetFieldTypeName() => DALRINORFieldTypeName.Boolean;

        /// <summary>
        /// Passing this selects Visit(DALRINORFieldDefinitionBoolean) at compile time.
        /// </summary>
        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            return fieldVisitor.Visit(this);
        }
    }
}
