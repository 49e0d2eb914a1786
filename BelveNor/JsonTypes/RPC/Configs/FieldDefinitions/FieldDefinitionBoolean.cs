using PELROBEXDotNetCore.Fields;
using BelveNor.JsonTypes.RPC.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Defines a boolean field
	/// </summary>
	public class FieldDefinitionBoolean : FieldDefinition
	{
		/// <summary>Booklean field settings</summary>
		public FieldTypeBoolean boolean { get; set; }

		/// <summary>
		/// Double dispatch: the visitor picks its overload from this concrete type, so each
		/// subclass must override Accept.
		/// </summary>
		internal override TRETURN Accept<TRETURN>( ITTRPCFieldDefinitionVisitor<TRETURN> visitor )
		{
			return visitor.Visit( this );
		}
	}

	/// <summary>
	/// Defines the content that a boolean field can have
	/// </summary>
	public class FieldTypeBoolean
	{
		/// <summary>Is this field required to have a value set for a valid entity</summary>
		public bool required { get; set; }
		/// <summary>The default value of the field</summary>
		public bool? defaultValue { get; set; }
		/// <summary>Any overriding type settings</summary>
		public IList<FieldTypeOverrideBoolean> overrides { get; set; }
	}

	/// <summary>
	/// Override of the boolean settings, carrying its own default value alongside the base required
	/// settings.
	/// </summary>
	public class FieldTypeOverrideBoolean : FieldTypeOverrideBase
	{
		/// <summary>new default value</summary>
		public bool? defaultValue { get; set; }
	}
}
