/*
 * Visitor over the JSON field-definition subtypes, with one Visit overload per subtype returning
 * TRETURN. Each subtype's Accept calls Visit(this), so adding a subtype means adding an overload
 * here and in every implementation. The DALRINOR conversion is one implementer, with TRETURN set
 * to DALRINORFieldDefinition.
 */
namespace BelveNor.JsonTypes.RPC.Configs.FieldDefinitions
{
    internal interface ITTRPCFieldDefinitionVisitor<TRETURN>
    {
        TRETURN Visit(FieldDefinitionBoolean boolField);
        TRETURN Visit(FieldDefinitionSingleLineString stringField);
        TRETURN Visit(FieldDefinitionMultiLineString stringField);
        TRETURN Visit(FieldDefinitionDate dateField);
        TRETURN Visit(FieldDefinitionMenu menuField);
        TRETURN Visit(FieldDefinitionUserMenu userMenuField);
        TRETURN Visit(FieldDefinitionStateMenu stateMenuField);
        TRETURN Visit(FieldDefinitionSecurityGroupMenu securityGroupMenuField);
        TRETURN Visit(FieldDefinitionTestConfigMenu testConfigMenuField);
        TRETURN Visit(FieldDefinitionTestObjectViewModeMenu testObjectViewMenuField);
        TRETURN Visit(FieldDefinitionTestRunSetMenu testRunSetMenuField);
        TRETURN Visit(FieldDefinitionSubTypeMenu subtypeMenuField);
        TRETURN Visit(FieldDefinitionStateAttribute stateField);
        TRETURN Visit(FieldDefinitionCalculated calculatedField);
    }
}
