using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Test run definitions, converted against the TestRuns tables.
	/// </summary>
	public class TestRunFieldsContainer
	{
		public CoreItemFieldsCollection TestRunFieldsData { get; set; }

		public List<DALRINORFieldDefinition> ToBusinessObjects()
		{
			// A missing collection gives null rather than an empty list.
			return TestRunFieldsData?.ToBusinessObjects( TableID.TestRuns, TableID.TestRunEvents );
		}
	}
}
