/*
 * Describes a field whose choices come from a menu record. The shared field settings go to the
 * base constructor, while this class keeps the menu's record ID and the multi-select flag, reports
 * its type as Menu and dispatches itself to visitors.
 */
namespace PELROBEXDotNetCore.Fields
{
    /// <summary>
    /// A menu field pointing at a menu record, optionally allowing several choices.
    /// </summary>
    public class DALRINORFieldDefinitionMenu : DALRINORFieldDefinition
    {
        public Constants.RecordID MenuID { get; set; }
        public bool MultiSelectEnabled { get; set; }
        public DALRINORFieldDefinitionMenu(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable, 
            uint menuID,
            bool multiSelectEnabled)
            : base(id, fieldCode, label, longName, isCustom, isDeleted, isEditable)
        {
            this.MenuID = menuID;
            this.MultiSelectEnabled = multiSelectEnabled;
        }

        public override DALRINORFieldTypeName GetFieldTypeName() => DALRINORFieldTypeName.Menu;

        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            // Here this has the menu's static type, so the Visit overload for menus is bound at
            // compile time.
            return fieldVisitor.Visit(this);
        }
    }
}
