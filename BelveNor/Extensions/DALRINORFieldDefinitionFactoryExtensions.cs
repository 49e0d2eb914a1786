/*
 * Turns a parsed JSON field definition into the matching DALRINOR field-definition object.
 * CreateFieldDefinition builds a fresh visitor that holds the table type and the custom and
 * deleted flags, then lets the JSON object's Accept pick the Visit overload for its own concrete
 * subtype. Each Visit reads id, label, fieldCode, longName and editable from the JSON and wraps id
 * and label with the table type into a composite identifier. It then adds settings specific to the
 * field kind, such as string format and length, date time inclusion, or menu id and multi-select.
 */
using BelveNor.JsonTypes.RPC.Configs.FieldDefinitions;
using System;
using PELROBEXDotNetCore;
using PELROBEXDotNetCore.Fields;

namespace BelveNor.Extensions
{
    public static class DALRINORFieldDefinitionFactoryExtensions
    {
        public static DALRINORFieldDefinition CreateFieldDefinition(this DALRINORFieldDefinitionFactory factory, TableID entityType, bool isCustom, bool isDeleted, FieldDefinition jsonData)
        {
            // A new visitor per call keeps EntityType, IsCustom and IsDeleted from carrying over
            // between conversions for different tables. A null jsonData throws
            // NullReferenceException at Accept, so callers such as the business-object converter
            // drop null entries first.
            var visitor = new CTTRPCToFieldDefinitionVisitor
            {
                EntityType = entityType,
                IsCustom = isCustom,
                IsDeleted = isDeleted
            };

            // This is double dispatch: each FieldDefinition subtype overrides Accept to call
            // visitor.Visit(this), so the overload for that subtype runs. For example, a
            // FieldDefinitionDate reaches Visit(FieldDefinitionDate).
            return jsonData.Accept(visitor);
        }

        /// <summary>
        /// Implements one Visit per JSON field-definition subtype. The three properties are set
        /// once by CreateFieldDefinition and passed unchanged into every object it builds.
        /// </summary>
        private class CTTRPCToFieldDefinitionVisitor : ITTRPCFieldDefinitionVisitor<DALRINORFieldDefinition>
        {
            public TableID EntityType { get; set; }
            public bool IsCustom { get; set; }
            public bool IsDeleted { get; set; }

            public DALRINORFieldDefinition Visit(FieldDefinitionBoolean boolField)
            {
                // Every Visit passes label twice: once into the composite identifier alongside
                // EntityType and id, and once as the display label.
                return new DALRINORFieldDefinitionBoolean(new DALRINORCompositeFieldIdentifier(EntityType, boolField.id, boolField.label), new DALRINORFieldCode(boolField.fieldCode), boolField.label, boolField.longName, IsCustom, IsDeleted, boolField.editable);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionSingleLineString stringField)
            {
                DALRINORFieldDefinitionSingleLineString fieldDefinition = null;
                var compositeIdentifier = new DALRINORCompositeFieldIdentifier(EntityType, stringField.id, stringField.label);
                var fieldCode = new DALRINORFieldCode(stringField.fieldCode);
                // The string format decides the concrete type. Integer yields
                // DALRINORFieldDefinitionInteger, decimal yields DALRINORFieldDefinitionReal, and
                // hyperlink or string fall to the default plain single-line string. A null
                // singleLineString object throws NullReferenceException here.
                switch (stringField.singleLineString.format)
                {
                    case SingleLineStringFormat.integer:
                        fieldDefinition = new DALRINORFieldDefinitionInteger(compositeIdentifier, fieldCode, stringField.label,
                            stringField.longName, IsCustom, IsDeleted, stringField.editable);
                        break;
                    case SingleLineStringFormat.@decimal:
                        fieldDefinition = new DALRINORFieldDefinitionReal(compositeIdentifier, fieldCode, stringField.label,
                            stringField.longName, IsCustom, IsDeleted, stringField.editable);
                        break;
                    default:
                        fieldDefinition = new DALRINORFieldDefinitionSingleLineString(compositeIdentifier, fieldCode,
                            stringField.label, stringField.longName, IsCustom, IsDeleted, stringField.editable);
                        break;
                }

                if (fieldDefinition != null)
                {
                    // The JSON length becomes MaxLength for all three outcomes, because Integer
                    // and Real are held through the single-line-string variable. For example,
                    // format integer with length 10 gives an integer field with MaxLength 10.
                    fieldDefinition.MaxLength = stringField.singleLineString.length;
                }

                return fieldDefinition;
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionMultiLineString stringField)
            {
                return new DALRINORFieldDefinitionMultiLineString(new DALRINORCompositeFieldIdentifier(EntityType, stringField.id, stringField.label), new DALRINORFieldCode(stringField.fieldCode), stringField.label, stringField.longName, IsCustom, IsDeleted, stringField.editable);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionDate dateField)
            {
                // IncludeTime comes from the nested date settings; a missing date object throws
                // NullReferenceException.
                return new DALRINORFieldDefinitionDate(new DALRINORCompositeFieldIdentifier(EntityType, dateField.id, dateField.label), new DALRINORFieldCode(dateField.fieldCode), dateField.label, dateField.longName, IsCustom, IsDeleted, dateField.editable)
                {
                    IncludeTime = dateField.date.includeTime
                };
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionMenu menuField)
            {
                // menu.id is nullable, and .Value throws InvalidOperationException when the JSON
                // omitted it. A plain menu field therefore needs both a menu object and its id.
                return new DALRINORFieldDefinitionMenu(new DALRINORCompositeFieldIdentifier(EntityType, menuField.id, menuField.label), new DALRINORFieldCode(menuField.fieldCode), menuField.label, menuField.longName, IsCustom, IsDeleted, menuField.editable, menuField.menu.id.Value, menuField.menu.multiSelect);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionUserMenu userMenuField)
            {
                // User menus become DALRINORFieldDefinitionUserCustomerMenu. The userMenu settings
                // are not read, and UInt32.MaxValue with multi-select false is passed where other
                // menus take a JSON menu id.
                return new DALRINORFieldDefinitionUserCustomerMenu(new DALRINORCompositeFieldIdentifier(EntityType, userMenuField.id, userMenuField.label), new DALRINORFieldCode(userMenuField.fieldCode), userMenuField.label, userMenuField.longName, IsCustom, IsDeleted, userMenuField.editable, UInt32.MaxValue, false);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionStateMenu stateMenuField)
            {
                // State, security-group, test-configuration, test-object-view-mode, run-set and
                // subtype menus all map to a plain DALRINORFieldDefinitionMenu with
                // UInt32.MaxValue and multi-select false. Their nested menu objects in the JSON
                // are not consulted.
                return new DALRINORFieldDefinitionMenu(new DALRINORCompositeFieldIdentifier(EntityType, stateMenuField.id, stateMenuField.label), new DALRINORFieldCode(stateMenuField.fieldCode), stateMenuField.label, stateMenuField.longName, IsCustom, IsDeleted, stateMenuField.editable, UInt32.MaxValue, false);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionSecurityGroupMenu securityGroupMenuField)
            {
                // FieldTypeSecurityGroupMenu carries a multiSelect flag, but false is passed here
                // regardless.
                return new DALRINORFieldDefinitionMenu(new DALRINORCompositeFieldIdentifier(EntityType, securityGroupMenuField.id, securityGroupMenuField.label), new DALRINORFieldCode(securityGroupMenuField.fieldCode), securityGroupMenuField.label, securityGroupMenuField.longName, IsCustom, IsDeleted, securityGroupMenuField.editable, UInt32.MaxValue, false);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionTestConfigMenu testConfigMenuField)
            {
                return new DALRINORFieldDefinitionMenu(new DALRINORCompositeFieldIdentifier(EntityType, testConfigMenuField.id, testConfigMenuField.label), new DALRINORFieldCode(testConfigMenuField.fieldCode), testConfigMenuField.label, testConfigMenuField.longName, IsCustom, IsDeleted, testConfigMenuField.editable, UInt32.MaxValue, false);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionTestObjectViewModeMenu testObjectViewMenuField)
            {
                return new DALRINORFieldDefinitionMenu(new DALRINORCompositeFieldIdentifier(EntityType, testObjectViewMenuField.id, testObjectViewMenuField.label), new DALRINORFieldCode(testObjectViewMenuField.fieldCode), testObjectViewMenuField.label, testObjectViewMenuField.longName, IsCustom, IsDeleted, testObjectViewMenuField.editable, UInt32.MaxValue, false);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionTestRunSetMenu testRunSetMenuField)
            {
                return new DALRINORFieldDefinitionMenu(new DALRINORCompositeFieldIdentifier(EntityType, testRunSetMenuField.id, testRunSetMenuField.label), new DALRINORFieldCode(testRunSetMenuField.fieldCode), testRunSetMenuField.label, testRunSetMenuField.longName, IsCustom, IsDeleted, testRunSetMenuField.editable, UInt32.MaxValue, false);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionSubTypeMenu subtypeMenuField)
            {
                return new DALRINORFieldDefinitionMenu(new DALRINORCompositeFieldIdentifier(EntityType, subtypeMenuField.id, subtypeMenuField.label), new DALRINORFieldCode(subtypeMenuField.fieldCode), subtypeMenuField.label, subtypeMenuField.longName, IsCustom, IsDeleted, subtypeMenuField.editable, UInt32.MaxValue, false);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionStateAttribute stateField)
            {
                // State attributes and calculated fields get no settings beyond the common ones.
                return new DALRINORFieldDefinitionStateAttribute(new DALRINORCompositeFieldIdentifier(EntityType, stateField.id, stateField.label), new DALRINORFieldCode(stateField.fieldCode), stateField.label, stateField.longName, IsCustom, IsDeleted, stateField.editable);
            }

            public DALRINORFieldDefinition Visit(FieldDefinitionCalculated calculatedField)
            {
                return new DALRINORFieldDefinitionCalculated(new DALRINORCompositeFieldIdentifier(EntityType, calculatedField.id, calculatedField.label), new DALRINORFieldCode(calculatedField.fieldCode), calculatedField.label, calculatedField.longName, IsCustom, IsDeleted, calculatedField.editable);
            }
        }
    }
}
