/*
 * Declares lookups that return one field definition for an entity type, found by a field code
 * object, a code string, a name, either code or name, or a composite identifier, plus a filtered
 * sequence of definitions.
 */
using System.Collections.Generic;

namespace PELROBEXDotNetCore.Fields
{
    public interface ITTFieldDefinitionLookup
    {
        DALRINORFieldDefinition GetFieldDefinition(TableID entityType, DALRINORFieldCode fieldCode);
        DALRINORFieldDefinition GetFieldDefinition(TableID entityType, string fieldCode);
        DALRINORFieldDefinition GetFieldDefinitionByName(TableID entityType, string fieldName);
        DALRINORFieldDefinition GetFieldDefinitionByCodeOrName(TableID entityType, string fieldNameOrCode);

        DALRINORFieldDefinition GetFieldDefinition(DALRINORCompositeFieldIdentifier fieldIdentifier);

        IEnumerable<DALRINORFieldDefinition> GetFieldDefinitions(DALRINORFieldDefinitionFilter fieldFilter);
    }
}
