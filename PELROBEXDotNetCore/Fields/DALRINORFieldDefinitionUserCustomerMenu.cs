/*
 * Adds no state to a menu field: every argument goes unchanged to the menu constructor, and only
 * visitor dispatch differs.
 */
namespace PELROBEXDotNetCore.Fields
{
    /// <summary>
    /// A menu of users or customers; the definition filter treats this kind separately.
    /// </summary>
    public class DALRINORFieldDefinitionUserCustomerMenu : DALRINORFieldDefinitionMenu
    {
        public DALRINORFieldDefinitionUserCustomerMenu(DALRINORCompositeFieldIdentifier id,
            DALRINORFieldCode fieldCode,
            string label,
            string longName,
            bool isCustom,
            bool isDeleted,
            bool isEditable,
            uint menuID,
            bool multiSelectEnabled)
            : base(id, fieldCode, label, longName, isCustom, isDeleted, isEditable, menuID, multiSelectEnabled)
        {
        }

        public override TRETURN Accept<TRETURN>(ITTFieldDefinitionVisitor<TRETURN> fieldVisitor)
        {
            // The inherited Accept would bind the menu overload, but here this has the subclass
            // type, so a more specific Visit can be chosen.
            return fieldVisitor.Visit(this);
        }
    }
}
