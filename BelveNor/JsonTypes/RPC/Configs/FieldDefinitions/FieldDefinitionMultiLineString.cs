using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Defines a string field
	/// </summary>
	public class FieldDefinitionMultiLineString : FieldDefinition
	{
		/// <summary>Multiline string settings</summary>
		public FieldTypeMultiLineString multiLineString { get; set; }

		/// <summary>
		/// Calls the visitor overload for multi-line string definitions.
		/// </summary>
		internal override TRETURN Accept<TRETURN>(ITTRPCFieldDefinitionVisitor<TRETURN> visitor)
		{
			return visitor.Visit(this);
		}
	}

	/// <summary>
	/// Defines the content that a MultiLineString field can have
	/// </summary>
	public class FieldTypeMultiLineString
	{
		/// <summary>number of lines to be used to display the text client side</summary>
		public int displayLines { get; set; }
		/// <summary>Is this field required to have a value set for a valid entity</summary>
		public bool required { get; set; }
		/// <summary>default value of the text field</summary>
		public TextField defaultValue { get; set; }
		/// <summary>Any overriding type settings</summary>
		public IList<FieldTypeOverrideMultiLineString> overrides { get; set; }
	}

	/// <summary>
	/// Defines a FieldDefinitionMultiLineString override type
	/// </summary>
	public class FieldTypeOverrideMultiLineString : FieldTypeOverrideBase
	{
		/// <summary>New default value for the field</summary>
		public TextField defaultValue { get; set; }
	}

	/// <summary>
	/// Holds textual value data
	/// </summary>
	public class TextField
	{
		/// <summary>the value of the text</summary>
		public string text { get; set; }
		/// <summary>Is this a formatted string (html)</summary>
		public bool isFormatted { get; set; }
	}
}
