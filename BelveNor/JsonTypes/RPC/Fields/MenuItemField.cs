/*
 * Defines JSON fields holding one menu item or a list of them; each constructor presets the type
 * tag matching the value property it carries.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Fields
{
	public class MenuItemField : Field
	{
		public MenuItemField()
		{
			type = FieldValueType.menuItem;
		}

		public MenuItemValue menuItem { get; set; }
	}

	public class MenuItemValue : ItemWithID
	{
		/// <summary>
		/// When id or label is null, that property is left out of the serialized JSON.
		/// </summary>
		[JsonProperty( NullValueHandling = NullValueHandling.Ignore )]
		public uint? id { get; set; }
		[JsonProperty( NullValueHandling = NullValueHandling.Ignore )]
		public string label { get; set; }
	}

	public class MenuItemArrayField : Field
	{
		public MenuItemArrayField()
		{
			type = FieldValueType.menuItemArray;
		}

		public List<MenuItemValue> menuItemArray { get; set; }
	}
}
