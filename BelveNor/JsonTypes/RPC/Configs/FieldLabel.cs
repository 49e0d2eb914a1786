using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Constants;
using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs
{
	/// <summary>
	/// Represnets a field label from JSON
	/// </summary>
	public class FieldLabel : ItemWithID
	{
		public string description { get; set; }
		public string fieldCode { get; set; }
		public uint? id { get; set; }
		public FieldLabelItemType itemType { get; set; }
		public string originalValue { get; set; }
		public string value { get; set; }

		#region ToBusinessObject

		/// <summary>
		/// Creates a business object from the JSON type
		/// </summary>
		/// <returns>A transferred field label</returns>
		public DALRINORFieldLabel ToBusinessObject()
		{
			// The table comes from itemType, and a missing id gives an identifier with a null
			// record ID rather than failing.
			TableID table = ItemTypeToTableID();
			return new DALRINORFieldLabel( new DALRINORItemIdentifier( table, id.HasValue ? (RecordID)id.Value : null ), fieldCode, originalValue, value, description );
		}

		/// <summary>
		/// Converts the item type to a business table ID
		/// </summary>
		/// <returns>the item type as a business table ID</returns>
		private TableID ItemTypeToTableID()
		{
			// Item types not listed below fall through and keep the invalid table value.
			TableID table = TableID.INVALID_TABLE_ID;
			switch( itemType )
			{
				case FieldLabelItemType.issues:
					table = TableID.Defects;
					break;
				case FieldLabelItemType.testCases:
					table = TableID.TestCases;
					break;
				case FieldLabelItemType.testRuns:
					table = TableID.TestRuns;
					break;
				case FieldLabelItemType.requirements:
					table = TableID.Requirements;
					break;
				case FieldLabelItemType.documents:
					table = TableID.RequirementDocuments;
					break;
				// allTypes maps to AllTypes, so such a label is not tied to one table.
				case FieldLabelItemType.allTypes:
					table = TableID.AllTypes;
					break;
				case FieldLabelItemType.testVariants:
					table = TableID.TestVariantFields;
					break;
				case FieldLabelItemType.folders:
					table = TableID.Folders;
					break;
				default:
					break;
			}

			return table;
		}

		#endregion
	}

	/// <summary>
	/// A collection of field labels from JSON
	/// </summary>
	public class FieldLabelCollection
	{
		public List<FieldLabel> fieldLabelsData { get; set; }

		#region ToBusinessObjects

		/// <summary>
		/// Converts all the field labels into business field labels
		/// </summary>
		/// <returns>A list of transferred field labels</returns>
		public List<DALRINORFieldLabel> ToBusinessObjects()
		{
			List<DALRINORFieldLabel> labels = new List<DALRINORFieldLabel>();
			// A null fieldLabelsData throws here; an empty list gives an empty result.
			foreach( FieldLabel labelData in fieldLabelsData )
			{
				labels.Add( labelData.ToBusinessObject() );
			}

			return labels;
		}

		#endregion
	}
}
