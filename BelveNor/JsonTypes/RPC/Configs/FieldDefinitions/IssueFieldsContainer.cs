/*
 * Converts issue field definitions against the Defects table and their event fields against
 * DefectEvents; null issueFieldsData returns null.
 */
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	public class IssueFieldsContainer
	{
		public CoreItemFieldsCollection issueFieldsData { get; set; }

		public List<DALRINORFieldDefinition> ToBusinessObjects()
		{
			return issueFieldsData?.ToBusinessObjects( TableID.Defects, TableID.DefectEvents );
		}
	}
}
