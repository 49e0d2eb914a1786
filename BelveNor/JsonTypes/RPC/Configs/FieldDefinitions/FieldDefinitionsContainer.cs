using System.Collections.Generic;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// Provides a container structure for GetFieldDefinitionsResult to wrap the supported field types
	/// </summary>
	public class FieldDefinitionsContainer
	{
		public DocumentFieldsContainer documentFields { get; set; }
		public IssueFieldsContainer issueFields { get; set; }
		public RequirementFieldsContainer requirementFields { get; set; }
		public TestCaseFieldsContainer testCaseFields { get; set; }
		public TestRunFieldsContainer testRunFields { get; set; }
		public TestVariantFieldsFieldsContainer testVariantFields { get; set; }

		/// <summary>
		/// Converts an entity type to a string that can be used to expand for finding those types of field definitions
		/// </summary>
		/// <param name="entityType">Entity item type</param>
		/// <returns>field definitions expand code string</returns>
		public static string ConvertEntityTypeToFieldExpand( SupportedFieldDefinitionTypes entityType )
		{
			string retVal = string.Empty;
			switch( entityType )
			{
				case SupportedFieldDefinitionTypes.Issues:
					retVal = "issueFields";
					break;
				case SupportedFieldDefinitionTypes.TestCases:
					retVal = "testCaseFields";
					break;
				case SupportedFieldDefinitionTypes.TestRuns:
					retVal = "testRunFields";
					break;
				case SupportedFieldDefinitionTypes.TestVariants:
					retVal = "testVariantFields";
					break;
				case SupportedFieldDefinitionTypes.Requirements:
					retVal = "requirementFields";
					break;
				case SupportedFieldDefinitionTypes.RequirementDocuments:
					retVal = "documentFields";
					break;
				// Unsupported types yield an empty string, which requests no expansion.
				default:
					break;
			}

			return retVal;
		}

		/// <summary>
		/// Convert a set of fields definitions from a JSON based structure to a BO structure
		/// </summary>
		/// <returns>a filled with transferred values version of this object</returns>
		public List<DALRINORFieldDefinition> ToBusinessObjects()
		{
			// Each group may be null, either when its container was not expanded or its inner data
			// was absent.
			List<List<DALRINORFieldDefinition>> collections = new List<List<DALRINORFieldDefinition>>();

			collections.Add( documentFields?.ToBusinessObjects() );
			collections.Add( issueFields?.ToBusinessObjects() );
			collections.Add( requirementFields?.ToBusinessObjects() );
			collections.Add( testCaseFields?.ToBusinessObjects() );
			collections.Add( testRunFields?.ToBusinessObjects() );
			collections.Add( testVariantFields?.ToBusinessObjects() );

			var retVal = new List<DALRINORFieldDefinition>();
			foreach( List<DALRINORFieldDefinition> list in collections )
			{
				// Null groups are skipped, so the result holds only what the server returned, in
				// document, issue, requirement, test case, test run, test variant order.
				if( list != null )
				{
					retVal.AddRange( list );
				}
			}

			return retVal;
		}
	}
}
