/*
 * Declares menu access: the read-only menu list, one menu by RecordID, and one item by menu ID and
 * item name.
 */
using System.Collections.Generic;
using PELROBEXDotNetCore.Constants;

namespace PELROBEXDotNetCore.Fields.Menus
{
    public interface ITTMenuLookup
    {
        IReadOnlyList<DALRINORMenu> Menus { get; }

        DALRINORMenu GetMenuByID(RecordID menuID);

        DALRINORMenuItem GetMenuItem(RecordID menuID, string menuItemName);        
    }
}
