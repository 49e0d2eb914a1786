using BelveNor.JsonTypes.RPC.Fields;
using System.Collections.Generic;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Defines a menu field
	/// </summary>
	public class FieldDefinitionMenu : FieldDefinition
	{
		/// <summary>Menu field settings</summary>
		public FieldTypeMenu menu { get; set; }

		/// <summary>
		/// Calls the visitor overload for named menu definitions.
		/// </summary>
		internal override TRETURN Accept<TRETURN>( ITTRPCFieldDefinitionVisitor<TRETURN> visitor )
		{
			return visitor.Visit( this );
		}
	}

	/// <summary>
	/// Base type for all menu types, just has what everyone else wants in terms of quality settings
	/// </summary>
	public class FieldTypeMenuGeneric
	{
		/// <summary>A menu field that allows or disallows multi-select</summary>
		public bool multiSelect { get; set; }
		/// <summary>Is this field required to have a value set for a valid entity</summary>
		public bool required { get; set; }
	}

	/// <summary>
	/// Defines the base types for any menu field that is not an error item field or named field
	/// </summary>
	public class FieldTypeMenuBase : FieldTypeMenuGeneric
	{
		/// <summary>The default value(s) of this field</summary>
		public MenuItemValue defaultValue { get; set; }
		/// <summary>Any overriding type settings</summary>
		public IList<FieldTypeOverrideMenu> overrides { get; set; }
	}

	/// <summary>
	/// Defines the properties that are available for a menu field that is a type that has its
	/// setup defined by it being named and not named as in other types of fields.
	/// </summary>
	public class FieldTypeMenu : FieldTypeMenuBase, ItemWithID
	{
		/// <summary>Named menu, which is this field's</summary>
		public uint? id { get; set; }
		/// <summary>The name of the menu</summary>
		public string name { get; set; }
	}

	/// <summary>
	/// Menu override with its own default item, alongside the base required settings.
	/// </summary>
	public class FieldTypeOverrideMenu : FieldTypeOverrideBase
	{
		/// <summary>
		/// New default menu item for the field.
		/// </summary>
		public MenuItemValue defaultValue { get; set; }
	}
}
