/*
 * Data holders for a menu and its items: a new menu starts with INVALID_RECORD_ID and an empty
 * item list, and each item keeps its id, name and a field style that stays null until set.
 */
using System.Collections.Generic;
using PELROBEXDotNetCore.Constants;
namespace PELROBEXDotNetCore.Fields.Menus
{
    public class DALRINORMenu
    {
        public string Name { get; set; }
        public RecordID Id { get; set; } = RecordID.INVALID_RECORD_ID;
        public IList<DALRINORMenuItem> MenuItems { get; set; } = new List<DALRINORMenuItem>();

        public DALRINORMenu() { }
    }

    public class DALRINORMenuItem
    {
        public DALRINORMenuItem(RecordID id, string name)
        {
            Id = id;
            Name = name;
        }
        public RecordID Id { get; set; }
        public string Name { get; set; }
        public DALRINORFieldStyleStub FieldStyle { get; set; }
    }
}
