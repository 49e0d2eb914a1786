/*
 * Base for the field definition types: it holds the identifier, code, texts and flags, all set
 * once through the constructor, and leaves the type name and visitor dispatch to subclasses.
 * IsInherent and IsReadonly negate IsCustom and IsEditable, so each field is exactly one of custom
 * or inherent and one of editable or read-only.
 */
namespace PELROBEXDotNetCore.Fields
{
    public abstract class DALRINORFieldDefinition
    {
        /// <summary>
        /// The initializer's invalid identifier is replaced by the constructor argument before
        /// other code can read it.
        /// </summary>
        public DALRINORCompositeFieldIdentifier FieldID { get; private set; } = new DALRINORCompositeFieldIdentifier();

        public TableID OwningEntityType => this.FieldID.EntityType;

        public string Label { get; private set; } = string.Empty;

        public string LongName { get; private set; } = string.Empty;

        public DALRINORFieldCode FieldCode { get; private set; } 

        public bool IsCustom { get; private set; }
        public bool IsInherent => !IsCustom;

        public bool IsDeleted { get; private set; }
        public bool IsEditable { get; private set; }
        public bool IsReadonly => !IsEditable;


        public DALRINORFieldDefinition(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable)
        {
            this.FieldID = id;
            this.FieldCode = fieldCode;
            this.Label = label;
            this.LongName = longName;
            this.IsCustom = isCustom;
            this.IsEditable = isEditable;
            this.IsDeleted = isDeleted;
        }

        public abstract DALRINORFieldTypeName GetFieldTypeName();
        /// <summary>
        /// Subclasses implement this by passing themselves to the visitor, so the overload matching
        /// their own class is chosen.
        /// </summary>
        public abstract TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor);

        public override string ToString()
        {
            return $"{this.FieldCode} - {this.Label} - {this.GetFieldTypeName()}";
        }
    }
}
