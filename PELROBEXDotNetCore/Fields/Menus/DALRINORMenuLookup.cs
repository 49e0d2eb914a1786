/*
 * Indexes a list of menus once, at construction, by menu id and by (menu id, item name) pair, so
 * menus and items are found by dictionary lookup. Both getters return null when nothing matches.
 */
using System.Collections.Generic;
using PELROBEXDotNetCore.Constants;
namespace PELROBEXDotNetCore.Fields.Menus
{
    public class DALRINORMenuLookup : ITTMenuLookup
    {
        public DALRINORMenuLookup(List<DALRINORMenu> menus)
        {
            this.menus = menus;
            Reindex();
        }

        public IReadOnlyList<DALRINORMenu> Menus
        {
            get { return menus; }
        }

        public DALRINORMenuItem GetMenuItem(RecordID menuID, string menuItemName)
        {
            menuItemIndex.TryGetValue((menuID, menuItemName), out var v);
            return v;
        }

        public DALRINORMenu GetMenuByID(RecordID menuID)
        {
            menuIndex.TryGetValue(menuID, out var v);
            return v;
        }

        private void Reindex()
        {
            menuItemIndex.Clear();
            menuIndex.Clear();
            foreach (var menu in menus)
            {
                // Dictionary.Add throws ArgumentException on a duplicate menu id or a repeated
                // item name within one menu; RecordID keys match by numeric value, not by
                // instance.
                menuIndex.Add(menu.Id, menu);
                foreach (var item in menu.MenuItems)
                {
                    menuItemIndex.Add((menu.Id, item.Name), item);
                }
            }
        }

        /// <summary>
        /// Only the list reference is kept; menus added or changed after construction are not
        /// reindexed.
        /// </summary>
        private readonly List<DALRINORMenu> menus;
        private readonly Dictionary<RecordID, DALRINORMenu> menuIndex = new Dictionary<RecordID, DALRINORMenu>();
        private readonly Dictionary<(RecordID menuID, string menuItemName), DALRINORMenuItem> menuItemIndex = new Dictionary<(RecordID, string), DALRINORMenuItem>();
    }
}
