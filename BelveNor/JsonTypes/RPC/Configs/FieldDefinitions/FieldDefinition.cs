using BelveNor.JsonTypes.RPC.Fields;
using Newtonsoft.Json;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Provides shared properties for all field definitions
	/// </summary>
	[JsonConverter( typeof( CTTRPCFieldDefinitionConverter ) )]
	public abstract class FieldDefinition
	{
		#region Accept implementation

		/// <summary>
		/// Every concrete definition must implement this and pass itself to the matching Visit
		/// overload.
		/// </summary>
		internal abstract TRETURN Accept<TRETURN>( ITTRPCFieldDefinitionVisitor<TRETURN> visitor );

		#endregion

		#region Properties

		/// <summary>user visible field id</summary>
		public string fieldCode { get; set; }
		/// <summary>numeric id value</summary>
		public int id { get; set; }
		/// <summary>Can the field be edited</summary>
		public bool editable { get; set; }
		/// <summary>Returns LongFieldName</summary>
		public string longName { get; set; }
		/// <summary>Returns the custom field label</summary>
		public string label { get; set; }
		/// <summary>Data type of the new field</summary>
		public FieldValueType outputType { get; set; }
		/// <summary>Field Definition type</summary>
		public FieldDefinitionType type { get; set; }

		#endregion

		#region Public methods
		/// <summary>
		/// Display string for a field definition, makes it easier to see what it is in a debugger
		/// </summary>
		/// <returns>string representing the field definition type</returns>
		public override string ToString()
		{
			// Null fieldCode or label join as empty text rather than throwing.
			return fieldCode + " - " + label + " - " + type.ToString();
		}
		#endregion
	}
}
