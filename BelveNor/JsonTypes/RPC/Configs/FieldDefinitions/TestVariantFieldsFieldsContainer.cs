using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Test variant definitions; events are converted against TestVariantFields itself.
	/// </summary>
	public class TestVariantFieldsFieldsContainer
	{
		public CoreItemFieldsCollection testVariantFields { get; set; }

		public List<DALRINORFieldDefinition> ToBusinessObjects()
		{
			// note that this type is not in normal order on purpose because the event table for test variants is not the _U table
			return testVariantFields?.ToBusinessObjects(TableID.TestVariantFields, TableID.TestVariantFields );
		}
	}
}
