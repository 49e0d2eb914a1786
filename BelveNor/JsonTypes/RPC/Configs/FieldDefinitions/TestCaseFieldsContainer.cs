using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;
using System.Collections.Generic;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Test case definitions; events use TestCaseEvents instead of a _U table.
	/// </summary>
	public class TestCaseFieldsContainer
	{
		public CoreItemFieldsCollection testCaseFieldsData { get; set; }

		public List<DALRINORFieldDefinition> ToBusinessObjects()
		{
			// note that this type is not in normal order on purpose because the event table for test cases is not the _U table
			return testCaseFieldsData?.ToBusinessObjects( TableID.TestCases, TableID.TestCaseEvents );
		}
	}
}
