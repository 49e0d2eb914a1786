/*
 * Defines the date field type, whose reported type name depends on whether time is included.
 */
using System;

namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionDate : DALRINORFieldDefinition
    {
        public bool IncludeTime { get; set; }
        public DALRINORFieldDefinitionDate(DALRINORCompositeFieldIdentifier id,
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
        /// IncludeTime starts false and can change after construction, so the same object reports
        /// Date until it is set and DateTime while it is true.
        /// </summary>
        public override DALRINORFieldTypeName GetFieldTypeName() => this.IncludeTime ? DALRINORFieldTypeName.DateTime : DALRINORFieldTypeName.Date;

        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            return fieldVisitor.Visit(this);
        }
    }
}
