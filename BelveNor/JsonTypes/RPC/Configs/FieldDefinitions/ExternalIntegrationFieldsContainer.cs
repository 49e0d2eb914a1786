using System.Collections.Generic;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Container to support externalIntegrationFields container
	/// </summary>
	public class FieldDefinitionExternalIntegration
	{
		public uint externalIntegrationID { get; set; }
		public SystemFieldsContainer systemFields { get; set; }

		/// <summary>
		/// Only the system fields of an integration are converted; a null systemFields throws.
		/// </summary>
		public List<DALRINORFieldDefinition> ToBusinessObjects( TableID forType )
		{
			return systemFields.ToBusinessObjects( forType );
		}
	}

	/// <summary>
	/// This class only exists to wrap the set of fields in a way that
	/// makes deconstruction possible with the framework
	/// </summary>
	public class ExternalIntegrationFieldsContainer
	{
		public IList<FieldDefinitionExternalIntegration> externalIntegrationFieldsData { get; set; }

		#region ToBusinessObjects

		/// <summary>
		/// Converts the current set of externalIntegrationFieldsData to a set of business objects whose type matches the passed in type
		/// basically a deconstruct step
		/// </summary>
		/// <param name="forType">This is the type the items are to be converted for, it needs to be one of the Tablk IDs Framework
		/// uses internally, but it is basically the type + 1 since the next item in the list is the _U or user defined version</param>
		/// <returns>A list of ttObjects filled with the version of this information for the specified table type</returns>
		public List<DALRINORFieldDefinition> ToBusinessObjects( TableID forType )
		{
			List<DALRINORFieldDefinition> retVal = new List<DALRINORFieldDefinition>();

			// A null list throws; results keep the order of the integrations.
			foreach( FieldDefinitionExternalIntegration fieldDefinition in externalIntegrationFieldsData )
			{
				retVal.AddRange( fieldDefinition.ToBusinessObjects( forType ) );
			}

			return retVal;
		}
		#endregion
	}
}
