/*
 * Converts requirement field definitions against Requirements, with event fields against
 * RequirementEvents; a null requirementFieldsData returns null, which the caller skips.
 */
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	public class RequirementFieldsContainer
	{
		public CoreItemFieldsCollection requirementFieldsData { get; set; }

		public List<DALRINORFieldDefinition> ToBusinessObjects()
		{
			return requirementFieldsData?.ToBusinessObjects( TableID.Requirements, TableID.RequirementEvents );
		}
	}
}
