namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
	/// <summary>
	/// A type converter for json to create the proper field definition type
	/// </summary>
	public class CTTRPCFieldDefinitionConverter : CTTRPCAbstractJsonTypeConverter<FieldDefinitionType, FieldDefinition>
	{
		/// <summary>
		/// The default type used when no type is given
		/// </summary>
		public override FieldDefinitionType DefaultType
		{
			get
			{
				// Used when the JSON gives no type; invalid falls to the default case and yields
				// null.
				return FieldDefinitionType.invalid;
			}
		}

		/// <summary>
		/// Factory method to create a field definition of the appropriate type based on
		/// the passed in type
		/// </summary>
		/// <param name="fieldType">Type to create a field definition for</param>
		/// <returns>A field definition of the proper type, or null for unsupported types</returns>
		public override FieldDefinition CreateNewItemOfType( FieldDefinitionType fieldType )
		{
			FieldDefinition newItem = null;

			// Each definition type maps to the subclass holding its settings property; unlisted
			// types give null, so callers must allow null entries.
			switch( fieldType )
			{
				case FieldDefinitionType.singleLineString:
					newItem = new FieldDefinitionSingleLineString();
					break;
				case FieldDefinitionType.multiLineString:
					newItem = new FieldDefinitionMultiLineString();
					break;
				case FieldDefinitionType.boolean:
					newItem = new FieldDefinitionBoolean();
					break;
				case FieldDefinitionType.stateAttribute:
					newItem = new FieldDefinitionStateAttribute();
					break;
				case FieldDefinitionType.date:
					newItem = new FieldDefinitionDate();
					break;
				case FieldDefinitionType.menu:
					newItem = new FieldDefinitionMenu();
					break;
				case FieldDefinitionType.userMenu:
					newItem = new FieldDefinitionUserMenu();
					break;
				case FieldDefinitionType.stateMenu:
					newItem = new FieldDefinitionStateMenu();
					break;
				case FieldDefinitionType.securityGroupMenu:
					newItem = new FieldDefinitionSecurityGroupMenu();
					break;
				case FieldDefinitionType.testConfigMenu:
					newItem = new FieldDefinitionTestConfigMenu();
					break;
				case FieldDefinitionType.testObjectViewModeMenu:
					newItem = new FieldDefinitionTestObjectViewModeMenu();
					break;
				case FieldDefinitionType.testRunSetMenu:
					newItem = new FieldDefinitionTestRunSetMenu();
					break;
				case FieldDefinitionType.subTypeMenu:
					newItem = new FieldDefinitionSubTypeMenu();
					break;
				// calculated, timeSpan and numeric all share FieldDefinitionCalculated, so they go
				// to one visitor overload.
				case FieldDefinitionType.calculated:
				case FieldDefinitionType.timeSpan:
				case FieldDefinitionType.numeric:
					newItem = new FieldDefinitionCalculated();
					break;
				default:
					newItem = null;
					break;
			}

			return newItem;
		}
	}
}
