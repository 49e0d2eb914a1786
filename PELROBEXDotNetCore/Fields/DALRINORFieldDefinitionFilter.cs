/*
 * Decides whether a field definition matches one table and a set of include flags. Each flag
 * starts true, and a new filter passes every field of its table.
 */
namespace PELROBEXDotNetCore.Fields
{
    public class DALRINORFieldDefinitionFilter
    {
        public DALRINORFieldDefinitionFilter(TableID entityType)
        {
            EntityType = entityType;
        }

        public TableID EntityType { get; set; }

        public bool IncludeReadonly { get; set; } = true;
        public bool IncludeEditable { get; set; } = true;
        public bool IncludeInherent { get; set; } = true;
        public bool IncludeCustom { get; set; } = true;
        public bool IncludeUserCustomer { get; set; } = true;

        public bool DoesFieldPassFilter(DALRINORFieldDefinition fieldDefinition)
        {
            bool match = fieldDefinition.FieldID.EntityType == EntityType;

            bool isEditable = fieldDefinition.IsEditable && this.IncludeEditable;
            bool isReadonly = fieldDefinition.IsReadonly && this.IncludeReadonly;
            bool isCustom = fieldDefinition.IsCustom && this.IncludeCustom;
            bool isInherent = fieldDefinition.IsInherent && this.IncludeInherent;
            bool isUserCustomer = fieldDefinition is DALRINORFieldDefinitionUserCustomerMenu;
            bool userCustomerEnabled = isUserCustomer && this.IncludeUserCustomer;

            // Each flag pair covers opposite properties, so clearing both IncludeEditable and
            // IncludeReadonly, or both IncludeCustom and IncludeInherent, rejects every field.
            // IncludeUserCustomer affects only DALRINORFieldDefinitionUserCustomerMenu instances:
            // with it false, a custom editable field of any other type still passes.
            return match && (isEditable || isReadonly) && 
                (isCustom || isInherent) &&
                (!isUserCustomer || (isUserCustomer && userCustomerEnabled));
        }
    }
}
