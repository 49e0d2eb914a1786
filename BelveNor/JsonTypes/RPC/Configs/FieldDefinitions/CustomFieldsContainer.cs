using System.Collections.Generic;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Wraps custom field definitions so they can be converted per table.
	/// </summary>
	public class CustomFieldsContainer
	{
		public IList<FieldDefinition> customFieldsData { get; set; }

		#region ToBusinessObjects

		/// <summary>
		/// Converts the current set of customFieldsData to a set of business objects whose type matches the passed in type
		/// </summary>
		/// <param name="forType">This is the type the items are to be converted for, it needs to be one of the Tablk IDs Framework
		/// uses internally, but it is basically the type + 1 since the next item in the list is the _U or user defined version</param>
		/// <returns>A list of ttObjects  filled with the version of this information for the specified table type</returns>
		public List<DALRINORFieldDefinition> ToBusinessObjects( TableID forType )
		{
			// Custom fields are passed as custom (true) and not deleted (false).
			return FieldDefinitionToBusinessObjectConverter.Convert( forType, true, false, customFieldsData );
		}
		#endregion
	}
}
