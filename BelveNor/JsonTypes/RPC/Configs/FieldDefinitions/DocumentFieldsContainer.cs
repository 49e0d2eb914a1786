/*
 * Wraps document field definitions and converts them against the RequirementDocuments table, with
 * event fields converted against RequirementDocumentEvents.
 */
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Document definitions, converted against the RequirementDocuments tables.
	/// </summary>
	public class DocumentFieldsContainer
	{
		public CoreItemFieldsCollection documentFieldsData { get; set; }

		public List<DALRINORFieldDefinition> ToBusinessObjects()
		{
			// A null documentFieldsData returns null rather than an empty list;
			// FieldDefinitionsContainer skips null lists.
			return documentFieldsData?.ToBusinessObjects( TableID.RequirementDocuments, TableID.RequirementDocumentEvents );
		}
	}
}
