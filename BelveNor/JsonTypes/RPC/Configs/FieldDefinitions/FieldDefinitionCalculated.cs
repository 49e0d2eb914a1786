using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Defines a calculated field
	/// </summary>
	public class FieldDefinitionCalculated : FieldDefinition
	{
		/// <summary>the settings for the calculated field</summary>
		public FieldTypeCalculated calculated { get; set; }

		/// <summary>
		/// Calls the visitor overload for calculated definitions, which also covers timeSpan and
		/// numeric types.
		/// </summary>
		internal override TRETURN Accept<TRETURN>( ITTRPCFieldDefinitionVisitor<TRETURN> visitor )
		{
			return visitor.Visit( this );
		}
	}

	/// <summary>
	/// Defines calulation details for a calculated field
	/// </summary>
	public class FieldTypeCalculated
	{
	}
}
