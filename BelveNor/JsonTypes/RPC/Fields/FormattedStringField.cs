/*
 * JSON field carrying text plus a flag saying whether it is formatted.
 */
namespace BelveNor.JsonTypes.RPC.Fields
{
	public class FormattedStringField : Field
	{
		public FormattedStringField()
		{
			// Presets the type tag to formattedString.
			type = FieldValueType.formattedString;
		}

		public FormattedStringValue formattedString { get; set; }
	}

	public class FormattedStringValue
	{
		public bool isFormatted { get; set; }
		public string text { get; set; }
	}
}
