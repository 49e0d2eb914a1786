using System.Collections.Generic;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// This class only exists to wrap the set of fields in a way that
	/// makes deconstruction possible with the framework
	/// </summary>
	public class DeletedCustomFieldsContainer
	{
		public IList<FieldDefinition> deletedCustomFieldsData { get; set; }

		#region ToBusinessObjects

		/// <summary>
		/// Converts the current set of deletedCustomFieldsData to a set of business objects whose type matches the passed in type
		/// </summary>
		/// <param name="forType">This is the type the items are to be converted for, it needs to be one of the Tablk IDs Framework
		/// uses internally, but it is basically the type + 1 since the next item in the list is the _U or user defined version</param>
		/// <returns>A list of ttObjects  filled with the version of this information for the specified table type</returns>
		public List<DALRINORFieldDefinition> ToBusinessObjects( TableID forType )
		{
			// Deleted custom fields pass both custom and deleted flags as true, unlike
			// CustomFieldsContainer.
			return FieldDefinitionToBusinessObjectConverter.Convert( forType, true, true, deletedCustomFieldsData );
		}
		#endregion
	}
}
