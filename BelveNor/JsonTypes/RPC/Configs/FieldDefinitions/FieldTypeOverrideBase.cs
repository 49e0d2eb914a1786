using PELROBEXDotNetCore.Fields;
using BelveNor.JsonTypes.RPC.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Setting overrides can only be done if the field is required, the only exception
	/// is when the requirement types are explicitly includes
	/// </summary>
	public class FieldTypeOverrideBase
	{
		/// <summary>Required-ness override for the field</summary>
		public bool required { get; set; }
		/// <summary>If set then this value must be included in the set of types for this field to be requried</summary>
		public MenuItemValue requirementType { get; set; }
	}
}
