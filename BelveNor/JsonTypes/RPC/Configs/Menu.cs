using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.Fields;
using PELROBEXDotNetCore.Fields.Menus;
using System;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs
{
	/// <summary>
	/// A Menu configuration object
	/// </summary>
	public class Menu
	{
		/// <summary>Id of the menu</summary>
		public int? id { get; set; }
		/// <summary>The name of the menu</summary>
		public string name { get; set; }
		/// <summary>Container for all items defined in this menu</summary>
		public MenuItemContainer items { get; set; }
		/// <summary>Container for all fields using this menu</summary>
		public MenuFieldContainer fields { get; set; }

		#region ToBusinessObject

		/// <summary>
		/// Creates a transferred business menu from the JSON data
		/// </summary>
		/// <returns>Transferred business menu</returns>
		public DALRINORMenu ToBusinessObject()
		{
			// A null id throws InvalidOperationException, so every menu must carry an id before
			// conversion.
			DALRINORMenu menu = new DALRINORMenu() { Id = (uint)id.Value, Name = name };
			// Missing items or a missing itemsData both give a menu with no items.
			if( items?.itemsData != null )
			{
				foreach( MenuItem itemData in items.itemsData )
				{
					menu.MenuItems.Add( itemData.ToBusinessObject() );
				}
			}

			return menu;
		}

		#endregion
	}

	/// <summary>
	/// A container for menus
	/// </summary>
	public class MenuContainer
	{
		/// <summary>
		/// The set of configured menus
		/// </summary>
		public IList<Menu> menusData { get; set; }

		#region ToBusinessObject

		/// <summary>
		/// Converts all the currently configured menus into an IList of business menus
		/// </summary>
		/// <returns>An IList of menu business objects</returns>
		public IList<DALRINORMenu> ToBusinessObjects()
		{
			List<DALRINORMenu> menus = new List<DALRINORMenu>();
			// A null menusData throws here; every menu in it must have an id.
			foreach( Menu menuData in menusData )
			{
				menus.Add( menuData.ToBusinessObject() );
			}

			return menus;
		}

		#endregion
	}

	/// <summary>
	/// A container for items
	/// </summary>
	public class MenuItemContainer
	{
		/// <summary>
		/// The set of configured menu items
		/// </summary>
		public IList<MenuItem> itemsData { get; set; }

		#region ToBusinessObject

		/// <summary>
		/// Converts all the configured menu items into IList of business menu items
		/// </summary>
		/// <returns>An IList of menu items business objects</returns>
		public IList<DALRINORMenuItem> ToBusinessObjects()
		{
			List<DALRINORMenuItem> menuItems = new List<DALRINORMenuItem>();
			// Unlike Menu.ToBusinessObject, this does not guard a null itemsData.
			foreach( MenuItem itemData in itemsData )
			{
				menuItems.Add( itemData.ToBusinessObject() );
			}

			return menuItems;
		}

		#endregion
	}

	/// <summary>
	/// A container for fields
	/// </summary>
	public class MenuFieldContainer
	{
		/// <summary>
		/// The set of fields
		/// </summary>
		public IList<MenuFieldDefinitionReference> fieldsData { get; set; }
	}

	/// <summary>
	/// Single menu item object that makes up a part of a configured menu
	/// </summary>
	public class MenuItem : ItemWithID
	{
		/// <summary>
		/// Creates a an empty menu item
		/// </summary>
		public MenuItem()
		{
			// empty here intentionally
		}

		/// <summary>
		/// Creates a JSON property container from a business menu item
		/// </summary>
		/// <param name="ttMenuItem">business menu item to copy into JSON type</param>
		public MenuItem( DALRINORMenuItem ttMenuItem )
		{
			// The id stays null unless the business ID is a valid record ID, so an invalid ID is
			// never sent as a number.
			if( ttMenuItem.Id.IsValidRecordID() )
			{
				id = ttMenuItem.Id;
			}
			label = ttMenuItem.Name;
			// fieldStyle is only set when the business item has one, so it stays null otherwise.
			if( ttMenuItem.FieldStyle != null )
			{
				fieldStyle = new FieldStyleStub( ttMenuItem.FieldStyle );
			}
		}

		/// <summary>The id of the menu item</summary>
		public uint? id { get; set; }
		/// <summary>The localized label of the menu item</summary>
		public string label { get; set; }
		/// <summary>The visual style for the menu item</summary>
		public FieldStyleStub fieldStyle { get; set; }

		#region ToBusinessObject

		/// <summary>
		/// Converts this menu item into a business menu item
		/// </summary>
		/// <returns>An equivalent business menu item object</returns>
		public DALRINORMenuItem ToBusinessObject()
		{
			// A null id throws InvalidOperationException, so items read from JSON must carry an
			// id; a missing style stays null.
			return new DALRINORMenuItem( id.Value, label ) { FieldStyle = fieldStyle?.ToBusinessObject() };
		}

		#endregion
	}

	#region NotYetImplemented

	/// <summary>
	/// Not yet implemented
	/// </summary>
	public class FieldStyleStub : ItemWithID
	{
		/// <summary>
		/// Creates a new FieldStyleStub
		/// </summary>
		public FieldStyleStub()
		{
			// empty here intentionally
		}

		/// <summary>
		/// Creates a new FieldStyleStub with a business object to transfer values from
		/// </summary>
		/// <param name="ttFieldStyleStub">FieldStyleStub to transfer values from</param>
		public FieldStyleStub( DALRINORFieldStyleStub ttFieldStyleStub )
		{
			// Same rule as MenuItem: only a valid record ID is copied into id.
			if( ttFieldStyleStub.Id.IsValidRecordID() )
			{
				id = ttFieldStyleStub.Id;
			}
			name = ttFieldStyleStub.Name;
		}

		/// <summary>
		/// Not yet Implemented
		/// </summary>
		public uint? id { get; set; }
		/// <summary>
		/// Not yet Implemented
		/// </summary>
		public string name { get; set; }

		#region To Business Object

		/// <summary>
		/// Converts this object into a business object
		/// </summary>
		/// <returns>A filled with transferred value version of the business menu object</returns>
		public DALRINORFieldStyleStub ToBusinessObject()
		{
			// A missing id maps to a null record ID here, so a style without an id is still
			// accepted.
			return new DALRINORFieldStyleStub() { Id = id.HasValue ? (RecordID)id.Value : null, Name = name };
		}

		#endregion
	}
	#endregion

	/// <summary>
	/// A menu field definition reference
	/// </summary>
	public class MenuFieldDefinitionReference : ItemWithID
	{
		/// <summary>
		/// Id of the field
		/// </summary>
		public uint? id { get; set; }
		/// <summary>
		/// The long name of the filed
		/// </summary>
		public string longName { get; set; }
		/// <summary>
		/// The item type of the referring fields
		/// </summary>
		public ItemType itemType { get; set; }
	}
}
