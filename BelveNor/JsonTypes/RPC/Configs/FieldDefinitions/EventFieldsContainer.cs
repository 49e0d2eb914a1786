using System.Collections.Generic;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// One workflow's event fields, holding both its custom and system definitions.
	/// </summary>
	public class EventFieldsWorkflow
	{
		public string workflowName { get; set; }
		public uint workflowID { get; set; }
		public CustomFieldsContainer customFields { get; set; }
		public SystemFieldsContainer systemFields { get; set; }

		#region ToBusinessObjects

		/// <summary>
		/// Converts the current set of contained fields information to a set of business objects whose type matches the passed in type
		/// </summary>
		/// <param name="forType">This is the type the items are to be converted for, it needs to be one of the Tablk IDs Framework
		/// uses internally, but it is basically the type + 1 since the next item in the list is the _U or user defined version</param>
		/// <returns>A list of ttObjects  filled with the version of this information for the specified table type</returns>
		public List<DALRINORFieldDefinition> ToBusinessObjects( TableID forType )
		{
			// Custom definitions come first, then system ones; a missing container throws.
			List<DALRINORFieldDefinition> retVal = new List<DALRINORFieldDefinition>( customFields.ToBusinessObjects( forType ) );
			retVal.AddRange( systemFields.ToBusinessObjects( forType ) );
			return retVal;
		}
		#endregion
	}

	/// <summary>
	/// This class only exists to wrap the set of fields in a way that
	/// makes deconstruction possible with the framework
	/// </summary>
	public class EventFieldsContainer
	{
		public IList<EventFieldsWorkflow> eventFieldsData { get; set; }

		#region ToBusinessObjects

		/// <summary>
		/// Converts the current set of eventFieldsData to a set of business objects whose type matches the passed in type
		/// </summary>
		/// <param name="forType">This is the type the items are to be converted for, it needs to be one of the Tablk IDs Framework
		/// uses internally, but it is basically the type + 1 since the next item in the list is the _U or user defined version</param>
		/// <returns>A list of ttObjects  filled with the version of this information for the specified table type</returns>
		public List<DALRINORFieldDefinition> ToBusinessObjects( TableID forType )
		{
			List<DALRINORFieldDefinition> retVal = new List<DALRINORFieldDefinition>();

			// A null eventFieldsData throws; every workflow converts with the same event table.
			foreach( EventFieldsWorkflow workflow in eventFieldsData )
			{
				retVal.AddRange( workflow.ToBusinessObjects( forType ) );
			}

			return retVal;
		}
		#endregion
	}
}
