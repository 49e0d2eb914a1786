using System.Collections.Generic;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// All definition groups for one item type; every container must be present or conversion
	/// throws.
	/// </summary>
	public class CoreItemFieldsCollection
	{
		public CustomFieldsContainer customFields { get; set; }
		public DeletedCustomFieldsContainer deletedCustomFields { get; set; }
		public EventFieldsContainer eventFields { get; set; }
		public ExternalIntegrationFieldsContainer externalIntegrationFields { get; set; }
		public SystemFieldsContainer systemFields { get; set; }

		#region ToBusinessObjects

		/// <summary>
		/// Converts the current set of fields information to a set of business objects whose type matches the passed in type
		/// </summary>
		/// <param name="baseType">This is the type the items are to be converted for, it needs to be one of the Tablk IDs Framework
		/// uses internally, but it is basically the type + 1 since the next item in the list is the _U or user defined version</param>
		/// <param name="eventType">the type of event object to convert the events for</param>
		/// <returns>A list of ttObjects  filled with the version of this information for the specified table type</returns>
		public List<DALRINORFieldDefinition> ToBusinessObjects( TableID baseType, TableID eventType )
		{
			// Output order is custom, deleted custom, event, external integration, system.
			List<DALRINORFieldDefinition> retVal = new List<DALRINORFieldDefinition>( customFields.ToBusinessObjects( baseType ) );

			retVal.AddRange( deletedCustomFields.ToBusinessObjects( baseType ) );
			// Only event fields use eventType; every other group uses baseType.
			retVal.AddRange( eventFields.ToBusinessObjects( eventType ) );
			retVal.AddRange( externalIntegrationFields.ToBusinessObjects( baseType ) );
			retVal.AddRange( systemFields.ToBusinessObjects( baseType ) );
			
			return retVal;
		}
		#endregion
	}
}
